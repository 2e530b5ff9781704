/*
 * Tracks one object's ordered task conditions and the index of the condition expected next.
 * BuildSequence must run before any other member, since they all read the list. Increment advances
 * one step, and Reset returns to the first condition.
 */
using System.Collections.Generic;
using UnityEngine.Assertions;

namespace gartador.theritual.models.impl
{
	public class TaskSequenceModel : ITaskSequenceModel
	{
		private List<TaskCondition> conditions;
		private int conditionsPosition;

		public TaskSequenceModel()
		{
		}

		public TaskCondition CurrentCondition {
			get {
				Assert.IsTrue (conditionsPosition < conditions.Count);
				return conditions [conditionsPosition];
			}
		}

		public bool IsComplete { 
			get {
				// This is true once every condition has been passed. For example, with three
				// conditions the position is 3, and CurrentCondition then fails its assertion.
				return conditionsPosition == conditions.Count;
			}
		}

		public void BuildSequence (List<TaskCondition> conditions)
		{
			// The list is copied, so the model does not share the caller's list.
			this.conditions = new List<TaskCondition> (conditions);
		}

		public void Increment ()
		{
			Assert.IsTrue (conditionsPosition < conditions.Count);
			conditionsPosition++;
		}

		public void Reset ()
		{
			conditionsPosition = 0;
		}
	}
}
