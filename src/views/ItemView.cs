/*
 * Marks an object child as a pickup and holds the item type it gives.
 */
using gartador.theritual.types;

namespace gartador.theritual.views
{
    public class ItemView : ObjectChildView
    {
        public ItemTypes ItemType;
    }
}
