/*
 * Records an object ID as being near the player when ProximityEnterSignal fires. Adding an ID
 * already present changes nothing, because the model keeps the IDs in a set.
 */
using gartador.theritual.models;

namespace gartador.theritual.commands
{
	public class AddToProximityCommand : strange.extensions.command.impl.Command
	{
		public AddToProximityCommand ()
		{
		}

		[Inject]
		public int ObjectID { get; set; }

		[Inject]
		public IObjectsInProximityModel proximityModel { get; set; }

		public override void Execute ()
		{
			proximityModel.AddObjectInProximity (ObjectID);
		}
	}
}
