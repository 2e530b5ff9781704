/*
 * Relays each Update of its view as a dispatch of the update signal, so the signal's listeners run
 * once per frame while the view is active.
 */
using strange.extensions.mediation.impl;

namespace gartador.theritual.views
{
    public class UpdateMediator : Mediator
    {
        [Inject]
        public UpdateView View { get; set; }

        [Inject]
        public UpdateSignal updateSignal { get; set; }

        public override void OnRegister()
        {
            View.UpdateEvent += OnUpdate;
        }

        public override void OnRemove()
        {
            View.UpdateEvent -= OnUpdate;
        }

        private void OnUpdate()
        {
            updateSignal.Dispatch();
        }
    }
}
