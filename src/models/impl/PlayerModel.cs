using UnityEngine;

namespace gartador.theritual.models.impl
{
	/// <summary>
	/// Model to store info on the player character
	/// </summary>
	public class PlayerModel : IPlayerModel
	{
		public PlayerModel ()
		{

		}

		/// <summary>
		/// Must be set before UpdateClosestObjectCommand runs, since that command reads its
		/// position.
		/// </summary>
		public Transform PlayerTransform {get; set;}
	}
}
