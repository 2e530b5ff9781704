/*
 * Removes an object from the game. Its ID is taken out of the transform registry and the proximity
 * set, and then its GameObject is destroyed.
 */
using UnityEngine;
using gartador.theritual.models;


namespace gartador.theritual.commands
{
	public class DestroyObjectCommand : strange.extensions.command.impl.Command
	{
		public DestroyObjectCommand ()
		{
		}

		[Inject]
		public int ObjectID{ get; set; }

		[Inject]
		public IObjectTransformsModel objectTransformModel {get; set;}

		[Inject]
		public IObjectsInProximityModel proximityModel {get; set;}

		public override void Execute ()
		{
			// The transform is read before its entry is removed, because Destroy still needs it.
			var transform = objectTransformModel.GetObjectTransform (ObjectID);
			objectTransformModel.RemoveObjectTransform (ObjectID);
			// Leaving the ID in the proximity set would make the next closest-object search look
			// up a transform that no longer exists.
			proximityModel.RemoveObjectFromProximity (ObjectID);
			GameObject.Destroy (transform.gameObject);
		}

	}
}
