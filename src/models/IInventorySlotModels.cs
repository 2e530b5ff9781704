/*
 * Registers and looks up inventory slot models by object ID.
 */
namespace gartador.theritual.models
{
	public interface IInventorySlotModels
	{
		void AddInventorySlotModel (int objectID, IInventorySlotModel inventorySlotModel);
		IInventorySlotModel GetInventorySlotModel (int objectID);
	}
}
