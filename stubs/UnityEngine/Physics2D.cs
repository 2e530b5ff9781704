// Stand-in for the Unity engine's 2D physics (not Unity itself): boxes, bodies under gravity, push-out
// from solid colliders, and the trigger and collision messages of contacts that begin and end.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Each physics step moves every active body under its force and gravity, then checks box pairs
    /// for overlap: a solid body is pushed out of a solid collider that has no body, and Enter and
    /// Exit messages come from comparing this step's contact pairs with the last step's. Gravity
    /// here is a fixed -9.81 on y scaled per body, where Unity reads it from the adjustable
    /// Physics2D.gravity setting.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1f;
        public float gravityScale = 1f;
        private Vector2 force;

        /// <summary>Adds to the force applied at the next physics step.</summary>
        public void AddForce(Vector2 force)
        {
            this.force += force;
        }

        internal void Integrate()
        {
            velocity += (force / mass + new Vector2(0f, -9.81f) * gravityScale) * Time.fixedDeltaTime;
            force = Vector2.zero;
            transform.position += (Vector3)(velocity * Time.fixedDeltaTime);
        }
    }

    /// <summary>A box collider.</summary>
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1f, 1f);
        public Vector2 offset;
        public bool isTrigger;

        internal Vector2 center => (Vector2)transform.position + offset;
        internal Rigidbody2D body => GetComponentInParent<Rigidbody2D>();
    }

    public class Collision2D
    {
        /// <summary>The other collider of the contact.</summary>
        public Collider2D collider;
    }

    public static class Physics2D
    {
        internal static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        internal static void Step()
        {
            var live = Engine.objects.Where(go => go.activeInHierarchy).ToList();
            foreach (var body in live.SelectMany(go => go.components.OfType<Rigidbody2D>()))
                body.Integrate();

            var colliders = live.SelectMany(go => go.components.OfType<Collider2D>()).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            foreach (var a in colliders.Where(c => c.body != null))
                foreach (var b in colliders.Where(c => c.body != a.body))
                {
                    // A pair of solid colliders that both have bodies is skipped, so two bodies
                    // never collide with each other in this stub, unlike Unity, where two dynamic
                    // bodies do collide.
                    if (now.Contains((b, a)) || (!a.isTrigger && !b.isTrigger && b.body != null))
                        continue;
                    var depth = Depth(a, b);
                    if (depth.x < 0f || depth.y < 0f)
                        continue;
                    now.Add((a, b));
                    if (!a.isTrigger && !b.isTrigger)
                        PushOut(a, b, depth);
                }

            foreach (var pair in now.Where(p => !contacts.Contains(p) && !contacts.Contains((p.Item2, p.Item1))).ToList())
                Message(pair, "Enter");
            foreach (var pair in contacts.Where(p => !now.Contains(p) && !now.Contains((p.Item2, p.Item1))).ToList())
                if (!pair.Item1.gameObject.destroyed && !pair.Item2.gameObject.destroyed)
                    Message(pair, "Exit");
            contacts.Clear();
            contacts.UnionWith(now);
        }

        /// <summary>How deep two boxes overlap on each axis: both at least 0 when they overlap or touch.</summary>
        private static Vector2 Depth(Collider2D a, Collider2D b)
        {
            var d = a.center - b.center;
            return new Vector2((a.size.x + b.size.x) / 2f - Math.Abs(d.x), (a.size.y + b.size.y) / 2f - Math.Abs(d.y));
        }

        /// <summary>Moves a's body out of b along the shallower axis and stops it on that axis.</summary>
        private static void PushOut(Collider2D a, Collider2D b, Vector2 depth)
        {
            var d = a.center - b.center;
            var body = a.body;
            if (depth.x < depth.y)
            {
                body.transform.position += new Vector3(d.x < 0f ? -depth.x : depth.x, 0f, 0f);
                body.velocity.x = 0f;
            }
            else
            {
                body.transform.position += new Vector3(0f, d.y < 0f ? -depth.y : depth.y, 0f);
                body.velocity.y = 0f;
            }
        }

        private static void Message((Collider2D, Collider2D) pair, string phase)
        {
            var (a, b) = pair;
            var trigger = a.isTrigger || b.isTrigger;
            foreach (var (self, other) in new[] { (a, b), (b, a) })
                foreach (var mb in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                    Engine.Send(mb, trigger ? "OnTrigger" + phase + "2D" : "OnCollision" + phase + "2D",
                        trigger ? (object)other : new Collision2D { collider = other });
        }
    }
}
