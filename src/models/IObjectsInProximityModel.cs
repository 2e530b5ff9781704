/*
 * Tracks object IDs that are in proximity and passes the tracked IDs to a callback.
 */
using System;

namespace gartador.theritual.models
{
	public interface IObjectsInProximityModel
	{
		void AddObjectInProximity (int objectID);
		void RemoveObjectFromProximity (int objectID);
		void CallbackOnObjectsInProximity (Action<int> callback);
	}
}
