/*
 * Registers an inventory slot under the object ID carried by BuildInventorySlotModelSignal. Any
 * slot already stored for that ID is replaced.
 */
using gartador.theritual.models;

namespace gartador.theritual.commands
{
	/// <summary>
	/// Builds the inventory model command.
	/// </summary>
	public class BuildInventoryModelCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public int ObjectID { get; set; }

		/// <summary>
		/// This binding has no ToSingleton, so each execution receives a new, empty slot.
		/// </summary>
		[Inject]
		public IInventorySlotModel InventorySlotModel { get; set; }

		[Inject]
		public IInventorySlotModels InventorySlotModels { get; set; }

		public BuildInventoryModelCommand()
		{
		}

		public override void Execute ()
		{
			this.InventorySlotModels.AddInventorySlotModel (ObjectID, InventorySlotModel);
		}
	}
}
