/*
 * Holds an altar's ordered conditions and its Animator, and sets one of three triggers on it:
 * PartialSuccess, Success or Failure.
 */
using System.Collections.Generic;
using gartador.theritual.models;
using UnityEngine;

namespace gartador.theritual.views
{
    public class RitualTaskView : ObjectChildView
    {
        /// <summary>
        /// The altar's conditions, in the order they must be met.
        /// </summary>
        public List<TaskCondition> TaskConditions;
        /// <summary>
        /// The example's Status prints the last trigger set on this animator.
        /// </summary>
        public Animator TaskAnimator;

        public void AnimatePartialSuccess()
        {
            TaskAnimator.SetTrigger("PartialSuccess");
        }

        public void AnimateSuccess()
        {
            TaskAnimator.SetTrigger("Success");
        }

        public void AnimateFailure()
        {
            TaskAnimator.SetTrigger("Failure");
        }
    }
}
