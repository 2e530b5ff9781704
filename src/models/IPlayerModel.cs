/*
 * Holds the player's Transform, which can be read and set.
 */
using UnityEngine;

namespace gartador.theritual.models
{
	public interface IPlayerModel
	{
		Transform PlayerTransform { get; set; }
	}
}
