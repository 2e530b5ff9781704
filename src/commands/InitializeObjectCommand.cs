/*
 * Stores an object's Transform under its ID, so later commands can read its position or destroy
 * it. The model asserts that each ID is added only once.
 */
using UnityEngine;
using gartador.theritual.models;

namespace gartador.theritual.commands
{
	public class InitializeObjectCommand : strange.extensions.command.impl.Command
	{
		public InitializeObjectCommand ()
		{
		}


		[Inject]
		public int ObjectID{ get; set; }

		[Inject]
		public Transform ObjectTransform { get; set; }

		[Inject]
		public IObjectTransformsModel objectTransformsModel{ get; set; }

		public override void Execute ()
		{
			objectTransformsModel.AddObjectTransform (ObjectID, ObjectTransform);
		}

	}
}
