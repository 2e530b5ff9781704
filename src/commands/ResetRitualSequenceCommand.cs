/*
 * Runs on every task failure. The ritual returns to its first object and
 * RitualSequenceFailureSignal is sent, whichever object ID failed.
 */
using gartador.theritual.models;

namespace gartador.theritual.commands
{
	public class ResetRitualSequenceCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public int ObjectID { get; set; }

		[Inject]
		public IRitualSequenceModel ritualSequenceModel { get; set; }

		[Inject]
		public RitualSequenceFailureSignal ritualFailureSignal { get; set; }

		public ResetRitualSequenceCommand()
		{
		}

		public override void Execute()
		{
			ritualSequenceModel.Reset ();
			ritualFailureSignal.Dispatch ();
		}
	}
}
