/*
 * Acts as the Unity entry point: on Awake it creates the game context and starts it.
 */
using UnityEngine;
using strange.extensions.context.impl;

namespace gartador.theritual
{
	public class GameContextView : ContextView
	{
		public GameContextView()
		{
		}

		void Awake()
		{
			context = new GameContext(this, true);
			context.Start();
		}
	}
}
