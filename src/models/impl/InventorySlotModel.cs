/*
 * Represents one inventory slot, where a null Item means the slot is empty.
 */
using gartador.theritual.types;

namespace gartador.theritual.models.impl
{
	internal class InventorySlotModel : IInventorySlotModel
	{
		public InventorySlotModel ()
		{
		}

		public ItemTypes? Item
		{
			get;
			set;
		}
	}
}
