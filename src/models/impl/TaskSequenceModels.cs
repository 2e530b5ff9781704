/*
 * Maps each object ID to its task sequence model. Adding an ID a second time fails an assertion.
 * Lookups assert that the ID is present, so an object's sequence must be built before its task is
 * evaluated.
 */
using System.Collections.Generic;
using UnityEngine.Assertions;

namespace gartador.theritual.models.impl
{
	public class TaskSequenceModels : ITaskSequenceModels
	{
		private Dictionary<int,ITaskSequenceModel> models = new Dictionary<int,ITaskSequenceModel>();
		public TaskSequenceModels ()
		{
		}

		public void AddTaskSequenceModel (int objectID, ITaskSequenceModel model)
		{
			Assert.IsFalse (this.models.ContainsKey (objectID), "Object ID " + objectID + " already added a TaskSequenceModel");
			this.models.Add (objectID, model);
		}

		public ITaskSequenceModel GetTaskSequenceModel (int objectID)
		{
			Assert.IsTrue(this.models.ContainsKey(objectID), "TaskSequenceModel for Object ID " + objectID + " not found");
			return this.models [objectID];
		}

		public void Clear ()
		{
			// Removes every registered sequence, after which the same IDs can be added again.
			this.models.Clear();
		}
	}
}
