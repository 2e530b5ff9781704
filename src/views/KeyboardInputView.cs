/*
 * Polls Unity input every frame and turns it into C# events for KeyboardInputMediator. Horizontal
 * movement is reported on every frame the axis is away from zero, with a single release event when
 * it returns. Jump, Use and the configurable action and debug keys each fire once, on the frame
 * they go down.
 */
using System;
using gartador.theritual.types;
using UnityEngine;
using strange.extensions.mediation.impl;

namespace gartador.theritual.views
{
    public class KeyboardInputView : View
    {
        /// <summary>
        /// True while the last horizontal reading was non-zero. It makes MoveReleasedEvent fire
        /// only once, on the first frame the axis is back at zero.
        /// </summary>
        private bool isMoving;

        public KeyCode DanceKey = KeyCode.Q;
        public KeyCode WaveKey = KeyCode.W;
        public KeyCode PrayKey = KeyCode.R;
        public KeyCode WinDebugKey = KeyCode.Alpha0;
        public KeyCode DoorDebugKey = KeyCode.Alpha9;

        /// <summary>
        /// Each event starts with an empty delegate, so Update can raise it without a null check.
        /// </summary>
        public event Action<float> MovePressedEvent = delegate { };
        public event Action MoveReleasedEvent = delegate { };
        public event Action JumpPressedEvent = delegate { };
        public event Action<PlayerActionTypes> ActionPressedEvent = delegate { };
        public event Action WinDebugPressedEvent = delegate { };
        public event Action DoorDebugPressedEvent = delegate { };

        private void Update()
        {
            var horizontal = Input.GetAxis("Horizontal");

            if (!Mathf.Approximately(horizontal, 0f))
            {
                MovePressedEvent(horizontal);
                isMoving = true;
            }
            else if(isMoving)
            {
                isMoving = false;
                MoveReleasedEvent();
            }

            if (Input.GetButtonDown("Jump"))
            {
                JumpPressedEvent();
            }

            // Use comes from a named input button, while Dance, Wave and Pray use the KeyCode
            // fields, which can be changed in the inspector.
            if(Input.GetButtonDown("Use"))
            {
                ActionPressedEvent(PlayerActionTypes.Use);
            }

            if(Input.GetKeyDown(DanceKey))
            {
                ActionPressedEvent(PlayerActionTypes.Dance);
            }
            
            if(Input.GetKeyDown(WaveKey))
            {
                ActionPressedEvent(PlayerActionTypes.Wave);
            }
            
            if(Input.GetKeyDown(PrayKey))
            {
                ActionPressedEvent(PlayerActionTypes.Pray);
            }

            if(Input.GetKeyDown(WinDebugKey))
            {
                WinDebugPressedEvent();
            }

            if(Input.GetKeyDown(DoorDebugKey))
            {
                DoorDebugPressedEvent();
            }
        }
    }
}
