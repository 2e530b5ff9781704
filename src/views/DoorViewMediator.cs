/*
 * Connects StartDoorAnimationSignal to the door view: once registered, each dispatch logs a
 * message and starts the view's animation. Removal detaches the handler, so a removed mediator no
 * longer reacts.
 */
using gartador.theritual.views;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace gartador.theritual.views
{
    public class DoorViewMediator : Mediator
    {

        [Inject]
        public DoorView View { get; set; }

        [Inject]
        public StartDoorAnimationSignal AnimateSignal { get; set; }

        public override void OnRegister()
        {
            AnimateSignal.AddListener(StartDoorAnimationSignalHandler);
        }

        public override void OnRemove()
        {
            AnimateSignal.RemoveListener(StartDoorAnimationSignalHandler);
        }

        private void StartDoorAnimationSignalHandler()
        {
            Debug.Log("Start door animation");
            View.StartAnimation();
        }
    }
}
