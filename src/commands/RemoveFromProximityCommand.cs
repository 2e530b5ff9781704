/*
 * Runs on ProximityExitSignal and drops the object ID from the proximity set, so it stops being a
 * candidate for closest object. Removing an ID that is not present does nothing.
 */
using UnityEngine;
using gartador.theritual.models;

namespace gartador.theritual.commands
{
	/// <summary>
	/// Command to remove an object from proximity
	/// </summary>
	public class RemoveFromProximityCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public int ObjectID { get; set; }

		[Inject]
		public IObjectsInProximityModel proximityModel { get; set; }

		public RemoveFromProximityCommand ()
		{
		}

		public override void Execute ()
		{
			proximityModel.RemoveObjectFromProximity (ObjectID);
		}
	}
}
