/*
 * Lets the player pick up an item. On PerformActionSignal, if the target ID is this item's and the
 * action is Use, it adds the item's type to inventory -1 and then asks for the object to be
 * destroyed. Any other object or action is only logged.
 */
using strange.extensions.mediation.impl;
using gartador.theritual.types;

namespace gartador.theritual.views
{
    public class ItemMediator : Mediator
    {
        [Inject]
        public ItemView View { get; set; }

        [Inject]
        public PerformActionSignal useObjectSignal { get; set; }

        [Inject]
        public AddToInventorySignal addToInventorySignal { get; set; }
        
        [Inject]
        public DestroyObjectSignal destroyObjectSignal { get; set; }

        public override void OnRegister()
        {
            useObjectSignal.AddListener(UseObjectHandler);
        }

        public override void OnRemove()
        {
            useObjectSignal.RemoveListener(UseObjectHandler);
        }

        /// <summary>
        /// Unity calls this when the GameObject is destroyed, and routing it to OnRemove detaches
        /// the listener so a destroyed item stops handling signals.
        /// </summary>
        private void OnDestroy()
        {
            OnRemove();
        }

        private void UseObjectHandler(int objectID, PlayerActionTypes actionType, ItemTypes? item)
        {
            UnityEngine.Debug.Log("Item mediator (" + View.ObjectID + ") for caught " + actionType + " on " + objectID);

            //If we are the correct view object and we're doing the use/USE item, add to inventory.
            if (objectID == View.ObjectID && actionType == PlayerActionTypes.Use)
            {
                addToInventorySignal.Dispatch(-1, View.ItemType);
                destroyObjectSignal.Dispatch(objectID);
            }
        }
    }
}
