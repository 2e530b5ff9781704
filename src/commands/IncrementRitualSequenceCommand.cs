/*
 * Runs when an object's task succeeds. If that object is the one the ritual expects next, the
 * ritual advances, and either the game is won or partial success is reported. A task finished out
 * of order resets the ritual and reports failure.
 */
using gartador.theritual.models;

namespace gartador.theritual.commands
{
	public class IncrementRitualSequenceCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public int ObjectID { get; set; }

		[Inject]
		public IRitualSequenceModel ritualSequenceModel { get; set; }

		[Inject]
		public RitualSequencePartialSuccessSignal partialSuccessSignal { get; set; }

		[Inject]
		public RitualSequenceCompleteSignal completeSignal { get; set; }

		[Inject]
		public GameWinSignal winSignal { get; set; }

		[Inject]
		public RitualSequenceFailureSignal failureSignal { get; set; }

		public IncrementRitualSequenceCommand()
		{
		}

		public override void Execute()
		{
			if (ritualSequenceModel.CurrentObjectID == ObjectID) {
				ritualSequenceModel.Increment();
				// Completion means the position has reached the number of IDs. For example, the
				// third in-order success in a three-object ritual dispatches GameWinSignal.
				if (ritualSequenceModel.IsComplete) {
					winSignal.Dispatch();
				} else {
					partialSuccessSignal.Dispatch ();
				}

				
			} else {
				ritualSequenceModel.Reset ();
				failureSignal.Dispatch ();
			}
		}
	}
}
