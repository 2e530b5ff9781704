/*
 * Builds a task sequence from the signalled conditions and registers it under the object ID.
 */
using gartador.theritual.models;
using System.Collections.Generic;

namespace gartador.theritual.commands
{
	public class BuildTaskSequenceModelCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public int ObjectID { get; set; }

		[Inject]
		public List<TaskCondition> Conditions { get; set; }

		[Inject]
		public ITaskSequenceModel NewTaskSequenceModel { get; set; }

		[Inject]
		public ITaskSequenceModels TaskSequenceModels { get; set; }

		public BuildTaskSequenceModelCommand()
		{
		}

		public override void Execute()
		{
			// BuildSequence copies the list, so later changes to the caller's list leave the
			// stored sequence untouched.
			NewTaskSequenceModel.BuildSequence (Conditions);
			// Registering a second sequence for the same ID fails the model's assertion.
			TaskSequenceModels.AddTaskSequenceModel (ObjectID, NewTaskSequenceModel);
		}
	}
}
