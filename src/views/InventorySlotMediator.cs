/*
 * Refreshes the inventory slot view when InventoryItemChangedSignal fires, by reading the slot
 * model and passing its item to the view. Only ID -1 is handled, and other IDs return with no
 * change.
 */
using gartador.theritual.models;
using strange.extensions.mediation.impl;

namespace gartador.theritual.views
{
    public class InventorySlotMediator : Mediator
    {
        [Inject]
        public InventorySlotView View { get; set; }

        [Inject]
        public InventoryItemChangedSignal inventoryItemChangedSignal { get; set; }

        [Inject]
        public IInventorySlotModels inventorySlotModels { get; set; }

        public override void OnRegister()
        {
            inventoryItemChangedSignal.AddListener(InventoryItemChangedHandler);
        }

        public override void OnRemove()
        {
            inventoryItemChangedSignal.RemoveListener(InventoryItemChangedHandler);
        }

        private void InventoryItemChangedHandler(int objectID)
        {
            //Get the only one because we only have one so far.
            if(objectID != -1)
            {
                return;
            }

            // Uses the same -1 ID that PlayerCharacterMediator builds the inventory with and
            // ItemMediator adds items to, so all three refer to one slot.
            var slot = inventorySlotModels.GetInventorySlotModel(-1);
            View.SetInventoryItem(slot.Item);
        }
    }
}
