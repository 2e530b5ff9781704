/*
 * One slot's item, nullable so that a slot can hold none.
 */
using gartador.theritual.types;

namespace gartador.theritual.models
{
	public interface IInventorySlotModel
	{
		ItemTypes? Item { get; set; }
	}
}
