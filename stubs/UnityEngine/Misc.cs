// Stand-in for the Unity engine (not Unity itself): time, input a host sets, the log, assertions,
// and the rendering pieces (sprites, animator, UI image) reduced to the state they hold. Gizmos draw
// nothing: there is no editor here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime => 0.02f;
        public static float fixedDeltaTime => 0.02f;
    }

    public enum KeyCode
    {
        Alpha0, Alpha9, Q, W, R
    }

    /// <summary>Input as the game reads it; a host sets axes and presses buttons or keys.</summary>
    public static class Input
    {
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static readonly HashSet<object> down = new HashSet<object>();

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0f;
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        /// <summary>The button or key is down for the next frame only.</summary>
        public static void Press(string buttonName) => down.Add(buttonName);
        public static void Press(KeyCode key) => down.Add(key);

        internal static void Clear() => down.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawCube(Vector3 center, Vector3 size)
        {
        }
    }

    /// <summary>Blank placeholder art: a sprite is only its name.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public bool flipX;
    }

    public class Animator : Component
    {
        public readonly HashSet<string> pendingTriggers = new HashSet<string>();
        public string lastTrigger;

        public void SetTrigger(string name)
        {
            pendingTriggers.Add(name);
            lastTrigger = name;
        }

        public void ResetTrigger(string name) => pendingTriggers.Remove(name);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.Assertions
{
    public class AssertionException : Exception
    {
        public AssertionException(string message) : base(message) { }
    }

    public static class Assert
    {
        public static void IsTrue(bool condition, string message = null)
        {
            if (!condition)
                throw new AssertionException(message ?? "Value was False");
        }

        public static void IsFalse(bool condition, string message = null) => IsTrue(!condition, message ?? "Value was True");
        public static void IsNull(object value, string message = null) => IsTrue(value == null, message ?? "Value was not Null");
        public static void IsNotNull(object value, string message = null) => IsTrue(value != null, message ?? "Value was Null");
    }
}
