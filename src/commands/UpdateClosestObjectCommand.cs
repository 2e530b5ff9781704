/*
 * Recomputes which object near the player is closest, comparing squared distances so no square
 * root is needed. Execute resets the running best and walks the proximity set through
 * objectCallback. It writes the result to the closest-object model only when the result changed,
 * and dispatches ClosestObjectChangedSignal in that case.
 */
using UnityEngine.Assertions;
using gartador.theritual.models;
using UnityEngine;


namespace gartador.theritual.commands
{
	public class UpdateClosestObjectCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public IClosestObjectModel closestObjectModel { get; set; }

		[Inject]
		public IObjectsInProximityModel objectsInProximityModel { get; set; }

		[Inject]
		public IObjectTransformsModel objectTransformModel { get; set; }

		[Inject]
		public IPlayerModel playerModel { get; set; }

		[Inject]
		public ClosestObjectChangedSignal closestObjectChangedSignal { get; set; }

		public UpdateClosestObjectCommand ()
		{
		}

		public override void Execute ()
		{
			// The running best must be reset on each run, because the command is pooled and its
			// fields still hold the previous result. With an empty set, -1 remains, which the
			// model reads as no closest object.
			this.closestObjectID = -1;
			this.closestObjectDistSqr = float.MaxValue;
			this.objectsInProximityModel.CallbackOnObjectsInProximity (objectCallback);

			if (closestObjectModel.ClosestObjectID != this.closestObjectID) {
				closestObjectModel.ClosestObjectID = this.closestObjectID;
				closestObjectChangedSignal.Dispatch ();
			}
		}
	
		private void objectCallback (int objectID)
		{
			// Every ID in the proximity set needs a registered transform, and the player's
			// transform must already be set.
			var objectPosition = this.objectTransformModel.GetObjectTransform (objectID).position;
			var distSqr = (objectPosition - playerModel.PlayerTransform.position).sqrMagnitude;

			// Ties keep the object seen first. Example: squared distances of 9 and then 4 leave
			// the second object as closest.
			if (this.closestObjectID == -1 || distSqr < this.closestObjectDistSqr) {
				this.closestObjectID = objectID;
				this.closestObjectDistSqr = distSqr;
			}
		}

		private int closestObjectID;
		private float closestObjectDistSqr;
	}
}
