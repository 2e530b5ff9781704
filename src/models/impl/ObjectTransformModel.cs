using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Assertions;

namespace gartador.theritual.models.impl
{
	/// <summary>
	/// Object transforms model.
	/// </summary>
	public class ObjectTransformModel : IObjectTransformsModel
	{
		public ObjectTransformModel () {}

		private Dictionary<int,Transform> objectTransforms = new Dictionary<int,Transform>();

		/// <summary>
		/// Adds the object transform.
		/// </summary>
		/// <param name="objectID">Object ID.</param>
		/// <param name="transform">Transform.</param>
		public void AddObjectTransform (int objectID, Transform transform)
		{
			// The Unity Assert checks are compiled out when UNITY_ASSERTIONS is not defined. Then
			// Add still throws on a duplicate key.
			Assert.IsFalse(objectTransforms.ContainsKey(objectID), "Already have a transform for ObjectID " + objectID);
			objectTransforms.Add (objectID, transform);
		}

		/// <summary>
		/// Gets the object transform.
		/// </summary>
		/// <returns>The object transform.</returns>
		/// <param name="objectID">Object ID.</param>
		public Transform GetObjectTransform (int objectID)
		{
			// With assertions compiled out, a missing ID makes the indexer throw
			// KeyNotFoundException.
			Assert.IsTrue(objectTransforms.ContainsKey(objectID), "No transform for ObjectID " + objectID);
			return objectTransforms [objectID];
		}

		/// <summary>
		/// Removes the object transform.
		/// </summary>
		/// <param name="objectID">Object ID.</param>
		public void RemoveObjectTransform (int objectID)
		{
			Assert.IsTrue(objectTransforms.ContainsKey(objectID), "No transform for ObjectID " + objectID);
			// With assertions compiled out, removing a missing ID does nothing.
			objectTransforms.Remove (objectID);
		}
	}
}
