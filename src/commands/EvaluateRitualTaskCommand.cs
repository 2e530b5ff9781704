/*
 * Checks one player action against the current condition of an object's task sequence. The
 * sequence is advanced on a match or reset on a mismatch. The result is then reported with the
 * object ID as failure, full success or partial success.
 */
using gartador.theritual.models;
using gartador.theritual.types;
using UnityEngine.Assertions;

namespace gartador.theritual.commands
{
	public class EvaluateRitualTaskCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public int ObjectID { get; set; }

		[Inject]
		public PlayerActionTypes PlayerAction { get; set; }

		[Inject]
		public ItemTypes? Item { get; set; }

		[Inject]
		public ITaskSequenceModels TaskSequenceModels { get; set; }

		[Inject]
		public RitualTaskPartialSuccessSignal PartialSuccessSignal { get; set; }

		[Inject]
		public RitualTaskSuccessSignal SuccessSignal { get; set; }

		[Inject]
		public RitualTaskFailureSignal FailureSignal { get; set; }

		public EvaluateRitualTaskCommand()
		{
		}

		public override void Execute()
		{
			var isFailure = false;
			var model = TaskSequenceModels.GetTaskSequenceModel(ObjectID);
			Assert.IsNotNull (model, "Could not find the appropriate TaskSequenceModel");

			// An item condition is met only when the action is None and the held item equals the
			// required one. An action-only condition compares just the action type. Any mismatch
			// resets the sequence to its first condition.
			if (model.CurrentCondition.RequiresItem && PlayerAction == PlayerActionTypes.None
				&& model.CurrentCondition.Item == Item) {
				model.Increment ();
			} else if (!model.CurrentCondition.RequiresItem) {
				if (model.CurrentCondition.ActionType == PlayerAction) {
					model.Increment ();
				} else {
					model.Reset ();
					isFailure = true;
				}
			} else {
				model.Reset ();
				isFailure = true;
			}

			// Failure takes precedence over everything else. Otherwise completion is checked after
			// the increment. Example: with two conditions, the first match moves the position to 1
			// and sends partial success. The second match moves it to 2, which equals the count,
			// and sends success.
			if (isFailure) {
				FailureSignal.Dispatch (ObjectID);
			} else if (model.IsComplete) {
				SuccessSignal.Dispatch (ObjectID);
			} else {
				PartialSuccessSignal.Dispatch (ObjectID);
			}
		}
	}
}
