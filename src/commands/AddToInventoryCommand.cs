/*
 * Puts an item into the inventory slot registered for the object ID, replacing any item already
 * there. It then announces the change with that ID. The slot must already exist, because
 * GetInventorySlotModel throws ArgumentException for unknown IDs.
 */
using UnityEngine.Assertions;
using gartador.theritual.types;
using gartador.theritual.models;

namespace gartador.theritual.commands
{
	public class AddToInventoryCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public int ObjectId { get; set; }

		[Inject]
		public ItemTypes Item { get; set; }

		[Inject]
		public IInventorySlotModels InventorySlotModels { get; set; }

		[Inject]
		public InventoryItemChangedSignal ChangedSignal { get; set; }

		public AddToInventoryCommand() {
		}

		public override void Execute ()
		{
			InventorySlotModels.GetInventorySlotModel(ObjectId).Item = Item;
			this.ChangedSignal.Dispatch (ObjectId);
		}
	}
}
