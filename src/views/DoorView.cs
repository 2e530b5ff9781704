/*
 * Raises the object along world up over a set duration, with an animation curve shaping the rise.
 * StartAnimation records the start time and the current position. Update then moves the object
 * each frame from that stored base until the elapsed fraction passes 1.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace gartador.theritual.views
{
    public class DoorView : View
    {
        public float totalAnimateTime = 3f;
        public float doorMoveHeight = 3f;
        public AnimationCurve DoorAnimationCurve;

        private float startTime;
        private bool animating = false;
        private Vector2 initalPos;

        public void StartAnimation()
        {
            startTime = Time.time;
            initalPos = transform.position;
            animating = true;
        }

        public void Update()
        {
            if(animating)
            {
                // Elapsed fraction of the animation. With totalAnimateTime 3, 1.5 seconds after
                // the start gives t = 0.5.
                var t = (Time.time - startTime) / totalAnimateTime;
                // Once t passes 1 the object stays where the last evaluated frame put it.
                if (t > 1f)
                {
                    animating = false;
                }
                else
                {
                    var distance = DoorAnimationCurve.Evaluate(t);
                    // The offset is doorMoveHeight times the curve value, e.g. a curve value of 0.5
                    // lifts a 3 unit door 1.5 units.
                    transform.position = initalPos + Vector2.up * doorMoveHeight * distance;
                }

            }
        }
    }
}
