/*
 * Steps through a built list of TaskCondition values, with a current condition, advance, restart
 * and completion.
 */
using System.Collections.Generic;

namespace gartador.theritual.models
{
	public interface ITaskSequenceModel
	{
		TaskCondition CurrentCondition { get; }
		bool IsComplete { get; }
		void BuildSequence (List<TaskCondition> conditions);
		void Increment ();
		void Reset ();
	}
}
