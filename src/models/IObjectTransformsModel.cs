/*
 * Keeps one Transform per object ID, which is added, looked up and removed by that ID.
 */
using UnityEngine;

namespace gartador.theritual.models
{
	public interface IObjectTransformsModel
	{
		void AddObjectTransform (int objectID, Transform transform);
		Transform GetObjectTransform (int objectID);
		void RemoveObjectTransform (int objectID);
	}
}
