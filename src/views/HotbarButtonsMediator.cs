/*
 * Forwards hotbar button presses: each action type raised by the view's ButtonPressedEvent is
 * dispatched unchanged on ActionInputSignal, the same signal the keyboard action keys use. The
 * subscription lasts from OnRegister to OnRemove.
 */
using gartador.theritual.types;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace gartador.theritual.views
{
    public class HotbarButtonsMediator : Mediator
    {
        [Inject]
        public HotbarButtonsView View { get; set; }

        [Inject]
        public ActionInputSignal actionInputSignal { get; set; }

        public override void OnRegister()
        {
            View.ButtonPressedEvent += OnButtonPressed;
        }

        public override void OnRemove()
        {
            View.ButtonPressedEvent -= OnButtonPressed;
        }
        private void OnButtonPressed(PlayerActionTypes actiontype)
        {
            actionInputSignal.Dispatch(actiontype);
        }
    }
}
