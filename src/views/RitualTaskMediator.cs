/*
 * Connects a ritual altar to the task logic. On enable it sends its object ID and task conditions
 * via BuildTaskSequenceSignal. When a PerformActionSignal targets this altar, it forwards the
 * action and held item on EvaluateRitualTaskSignal. It plays the partial success, success or
 * failure animation when the matching result signal names its ID. Every handler checks
 * View.ObjectID, since all altars receive every signal.
 */
using strange.extensions.mediation.impl;
using gartador.theritual.models;
using gartador.theritual.types;
using UnityEngine;

namespace gartador.theritual.views
{
    public class RitualTaskMediator : Mediator
    {
        private int _currentTaskSequencePosition;

        [Inject]
        public RitualTaskView View { get; set; }

        [Inject]
        public RitualTaskPartialSuccessSignal ParitialSuccessSignal { get; set; }

        [Inject]
        public RitualTaskSuccessSignal SuccessSignal { get; set; }

        [Inject]
        public RitualTaskFailureSignal FailureSignal { get; set; }

        [Inject]
        public BuildTaskSequenceSignal BuildTaskSequenceSignal { get; set; }

        [Inject]
        public PerformActionSignal UseRitualAltarSignal { get; set; }

        [Inject]
        public EvaluateRitualTaskSignal EvalutateRitualTaskSignal { get; set; }

        public override void OnRegister()
        {
            ParitialSuccessSignal.AddListener(HandlePartialSuccess);
            SuccessSignal.AddListener(HandleSuccess);
            FailureSignal.AddListener(HandleFailure);
            UseRitualAltarSignal.AddListener(UseRitualAltar);
        }

        public override void OnRemove()
        {
            ParitialSuccessSignal.RemoveListener(HandlePartialSuccess);
            SuccessSignal.RemoveListener(HandleSuccess);
            FailureSignal.RemoveListener(HandleFailure);
            UseRitualAltarSignal.RemoveListener(UseRitualAltar);
        }

        public override void OnEnabled()
        {
            // Registering the task under this altar's ID is what lets the later evaluation and
            // result signals be matched back to this altar.
            BuildTaskSequenceSignal.Dispatch(View.ObjectID, View.TaskConditions);
        }

        private void HandlePartialSuccess(int objectID)
        {
            if (objectID == View.ObjectID)
            {
                View.AnimatePartialSuccess();
            }
        }

        private void HandleSuccess(int objectID)
        {
            if (objectID == View.ObjectID)
            {
                View.AnimateSuccess();
            }
        }

        private void HandleFailure(int objectID)
        {
            if (objectID == View.ObjectID)
            {
                View.AnimateFailure();
            }
        }

        /// <summary>
        /// Every action type is forwarded, not only Use, so dancing, waving or praying at the altar
        /// is evaluated too. The item argument passes through unchanged and may be null.
        /// </summary>
        private void UseRitualAltar(int objectID, PlayerActionTypes actionType, ItemTypes? item)
        {
            if (objectID == View.ObjectID)
            {
                EvalutateRitualTaskSignal.Dispatch(objectID, actionType, item);
            }
        }
    }
}
