/*
 * Makes an item source spawn an item when the player uses it: on PerformActionSignal with this
 * source's object ID and the Use action, it calls SpawnItem. Unlike ItemMediator it destroys
 * nothing, so each use spawns another item.
 */
using strange.extensions.mediation.impl;
using gartador.theritual.types;

namespace gartador.theritual.views
{
    public class ItemSourceMediator : Mediator
    {
        [Inject]
        public ItemSourceView View { get; set; }

        [Inject]
        public PerformActionSignal useObjectSignal { get; set; }

        public override void OnRegister()
        {
            useObjectSignal.AddListener(UseObjectHandler);
        }

        public override void OnRemove()
        {
            useObjectSignal.RemoveListener(UseObjectHandler);
        }

        private void UseObjectHandler(int objectID, PlayerActionTypes actionType, ItemTypes? item)
        {
            if (objectID == View.ObjectID && actionType == PlayerActionTypes.Use)
            {
                View.SpawnItem();
            }
        }
    }
}
