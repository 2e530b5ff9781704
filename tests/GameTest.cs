using strange.extensions.context.impl;
using UnityEngine;
using gartador.theritual.example;

// The engine's state is static: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace gartador.theritual.tests
{
    /// <summary>
    /// Each test plays a new copy of the example's scene.
    /// </summary>
    public abstract class GameTest
    {
        protected readonly Scene scene = Scene.Build();

        protected static T Get<T>() =>
            ((MVCSContext)Object.FindObjectsOfType<GameContextView>()[0].context).injectionBinder.GetInstance<T>();

        protected void MoveTo(float x)
        {
            scene.Player.transform.position = new Vector3(x, 0.5f, 0f);
            scene.Run(2);
        }
    }
}
