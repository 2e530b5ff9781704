/*
 * Turns the proximity trigger's enter and exit events into signals that carry the view's ObjectID.
 */
using strange.extensions.mediation.impl;

namespace gartador.theritual.views
{
    public class ProximityColliderMediator : Mediator
    {
        [Inject]
        public ProximityColliderView View { get; set; }

        [Inject]
        public ProximityEnterSignal proximityEnterSignal { get; set; }

        [Inject]
        public ProximityExitSignal proximityExitSignal { get; set; }

        public override void OnRegister()
        {
            View.ProximityEnterEvent += OnProximityEnter;
            View.ProximityExitEvent += OnProximityExit;
        }

        public override void OnRemove()
        {
            // Unsubscribing here means that a removed mediator stops dispatching when the view's
            // events still fire.
            View.ProximityEnterEvent -= OnProximityEnter;
            View.ProximityExitEvent -= OnProximityExit;
        }

        private void OnProximityEnter()
        {
            proximityEnterSignal.Dispatch(View.ObjectID);
        }

        private void OnProximityExit()
        {
            proximityExitSignal.Dispatch(View.ObjectID);
        }
    }
}
