using System;
using System.Collections.Generic;

namespace gartador.theritual.models.impl
{
	/// <summary>
	/// Holds a list of all the objects currently in proximity. Use to find the closest
	/// in order to perform some actions.
	/// </summary>
	public class ObjectsInProximityModel : IObjectsInProximityModel
	{
		private HashSet<int> objectsInProximity = new HashSet<int>();

		public ObjectsInProximityModel ()
		{
		}

		public void AddObjectInProximity (int objectID)
		{
			objectsInProximity.Add (objectID);
		}

		public void RemoveObjectFromProximity (int objectID)
		{
			objectsInProximity.Remove (objectID);
		}

		public void CallbackOnObjectsInProximity (Action<int> callback)
		{
			// The callback must not add or remove IDs, because changing a HashSet while
			// enumerating it throws.
			foreach (var objectID in objectsInProximity) {
				callback.Invoke(objectID);
			}
		}

		public void Clear ()
		{
			objectsInProximity.Clear ();
		}
	}
}
