/*
 * Empties the inventory slot of the given object ID by setting its item to null, then announces
 * the change with that ID. An unregistered ID makes GetInventorySlotModel throw.
 */
using gartador.theritual.models;
using gartador.theritual.types;

namespace gartador.theritual.commands
{
	public class RemoveFromInventoryCommand : strange.extensions.command.impl.Command
	{
		public RemoveFromInventoryCommand ()
		{
		}

		[Inject]
		public int ObjectID { get; set; }

		[Inject]
		public IInventorySlotModels InventorySlotModels { get; set; }

		[Inject]
		public InventoryItemChangedSignal InventoryItemChangedSignal { get; set; }

		public override void Execute ()
		{
			InventorySlotModels.GetInventorySlotModel (ObjectID).Item = null;
			this.InventoryItemChangedSignal.Dispatch (ObjectID);
		}
	}
}
