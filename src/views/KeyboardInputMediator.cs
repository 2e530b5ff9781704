/*
 * Translates keyboard events from KeyboardInputView into game signals. Movement goes to
 * MoveLeftRightSignal and MoveStopSignal, jump to JumpSignal, the action keys to
 * ActionInputSignal, and two debug keys to GameWinSignal and StartDoorAnimationSignal. Handlers
 * are attached in OnRegister and detached one for one in OnRemove, so a handler added to one list
 * must also be added to the other. The door debug key fires the same signal DoorViewMediator
 * listens to, so the door animation can be started directly.
 */
using gartador.theritual.types;
using UnityEngine;
using strange.extensions.mediation.impl;

namespace gartador.theritual.views
{
    public class KeyboardInputMediator : Mediator
    {
        [Inject]
        public KeyboardInputView View { get; set; }

        [Inject]
        public MoveLeftRightSignal moveSignal { get; set; }

        [Inject]
        public MoveStopSignal moveStopSignal { get; set; }

        [Inject]
        public JumpSignal jumpSignal { get; set; }

        [Inject]
        public ActionInputSignal actionSignal { get; set; }

        [Inject]
        public GameWinSignal gameWinSignal { get; set; }

        [Inject]
        public StartDoorAnimationSignal doorAnimateSignal { get; set; }

        public override void OnRegister()
        {
            View.MovePressedEvent += OnMovePressed;
            View.MoveReleasedEvent += OnMoveReleased;
            View.JumpPressedEvent += OnJumpPressed;
            View.ActionPressedEvent += OnActionPressed;
            View.WinDebugPressedEvent += OnWinDebugPressed;
            View.DoorDebugPressedEvent += OnDoorDebugPressed;
        }

        public override void OnRemove()
        {
            View.MovePressedEvent -= OnMovePressed;
            View.MoveReleasedEvent -= OnMoveReleased;
            View.JumpPressedEvent -= OnJumpPressed;
            View.ActionPressedEvent -= OnActionPressed;
            View.WinDebugPressedEvent -= OnWinDebugPressed;
            View.DoorDebugPressedEvent -= OnDoorDebugPressed;
        }

        private void OnMovePressed(float amount)
        {
            // amount is the raw horizontal axis value, sent on every frame the axis is non-zero,
            // so listeners get a stream of calls rather than one press.
            moveSignal.Dispatch(amount);
        }

        private void OnMoveReleased()
        {
            moveStopSignal.Dispatch();
        }

        private void OnJumpPressed()
        {
            jumpSignal.Dispatch();
        }
        private void OnActionPressed(PlayerActionTypes actionType)
        {
            actionSignal.Dispatch(actionType);
        }
        
        private void OnWinDebugPressed()
        {
            Debug.Log("Win pressed");
            gameWinSignal.Dispatch();
        }

        private void OnDoorDebugPressed()
        {
            Debug.Log("Door Debug Pressed");
            doorAnimateSignal.Dispatch();
        }
    }
}
