/*
 * Gives each ObjectView its place in the models. The first registration assigns an ID if
 * AutoAssignID is set and dispatches that ID with the transform. Every registration subscribes to
 * closest-object changes, so the selector follows the model.
 */
using gartador.theritual.models;
using strange.extensions.mediation.impl;

namespace gartador.theritual.views
{
    public class ObjectMediator : Mediator
    {
        [Inject]
        public ObjectView View { get; set; }

        [Inject]
        public IObjectIDModel objectIDModel { get; set; }

        [Inject]
        public IClosestObjectModel closestObjectModel { get; set; }

        [Inject]
        public InitializeObjectSignal initializeObjectSignal { get; set; }

        [Inject]
        public ClosestObjectChangedSignal closestObjectChangedSignal { get; set; }

        public override void OnRegister()
        {
            // Each object is initialized once; AutoAssignID off keeps the ID set in the inspector.
            if (!View.Initialized)
            {
                if (View.AutoAssignID)
                {
                    View.ObjectID = objectIDModel.GetNextID();
                }
                initializeObjectSignal.Dispatch(View.ObjectID, View.transform);
                // The flag lives on the view, so a mediator registered again for the same view
                // skips this block and the ID stays.
                View.Initialized = true;
            }

            closestObjectChangedSignal.AddListener(ClosestObjectChangedHandler);
        }

        public override void OnRemove()
        {
            closestObjectChangedSignal.RemoveListener(ClosestObjectChangedHandler);
        }

        /// <summary>
        /// Shows the selector on the closest object only.
        /// </summary>
        private void ClosestObjectChangedHandler()
        {
            // Every ObjectView hears each change: if the closest ID is 100, the altar with ID 100
            // shows its selector and all others hide theirs.
            View.SetSelected(closestObjectModel.ClosestObjectID == View.ObjectID);
        }
    }
}
