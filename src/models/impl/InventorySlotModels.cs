using System.Collections.Generic;
using System;

namespace gartador.theritual.models.impl
{
	/// <summary>
	/// Model for the inventory.
	/// </summary>
	public class InventorySlotModels : IInventorySlotModels
	{
		public InventorySlotModels ()
		{
		}

		private Dictionary<int, IInventorySlotModel> _inventorySlotModelsMapping = new Dictionary<int, IInventorySlotModel> ();

		/// <summary>
		/// Adds the inventory to the model.
		/// </summary>
		/// <param name="objectID">Object ID.</param>
		/// <param name="inventorySlotModel">Inventory slot model.</param>
		public void AddInventorySlotModel (int objectID, IInventorySlotModel inventorySlotModel)
		{
			// Adding an existing ID replaces its slot instead of throwing.
			if (!this._inventorySlotModelsMapping.ContainsKey (objectID)) {
				this._inventorySlotModelsMapping.Add (objectID, inventorySlotModel);
			} else {
				this._inventorySlotModelsMapping [objectID] = inventorySlotModel;
			}
		}

		/// <summary>
		/// Gets the inventory slot model.
		/// </summary>
		/// <returns>The inventory slot model.</returns>
		/// <param name="objectID">Object ID.</param>
		public IInventorySlotModel GetInventorySlotModel (int objectID)
		{
			// An unknown ID throws ArgumentException rather than returning null, so callers get
			// either a slot or an exception.
			if (_inventorySlotModelsMapping.ContainsKey (objectID)) {
				return _inventorySlotModelsMapping [objectID];
			}

			throw new ArgumentException ("Invalid ObjectId");
		}
	}
}
