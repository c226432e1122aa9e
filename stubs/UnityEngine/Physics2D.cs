// Stand-in for the Unity engine: minimal 2D physics. Bodies move by their velocity and gravity,
// colliders are axis-aligned boxes, there is no rotation. A body that ends a step inside a solid
// collider with no body is pushed out along the axis it came in by (the shorter one when it was
// already inside on both) and loses the part of its velocity that points into it; two solid bodies
// that start to touch swap velocities; a pair that starts to overlap gets OnCollisionEnter2D or
// OnTriggerEnter2D.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;
        /// <summary>There is no rotation physics here.</summary>
        public void AddTorque(float torque) { }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        internal virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);

        public bool OverlapPoint(Vector2 point)
        {
            var b = bounds;
            return Math.Abs(point.x - b.center.x) <= b.extents.x && Math.Abs(point.y - b.center.y) <= b.extents.y;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override Bounds bounds
        {
            get
            {
                var s = transform.lossyScale;
                return new Bounds(transform.position, new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), 0));
            }
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
        /// <summary>The index of the layer that the host registered under this name, else -1.</summary>
        public static int NameToLayer(string layerName) => Array.IndexOf(Host.layers, layerName);
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        internal static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        internal static List<Collider2D> Colliders() =>
            Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider2D>()).ToList();

        static IEnumerable<Collider2D> OnLayers(int mask) => Colliders().Where(c => (mask & (1 << c.gameObject.layer)) != 0);

        /// <summary>How far the two boxes overlap on each axis; both positive when they overlap.</summary>
        static Vector2 Overlap(Bounds a, Bounds b) => new Vector2(
            a.extents.x + b.extents.x - Math.Abs(a.center.x - b.center.x),
            a.extents.y + b.extents.y - Math.Abs(a.center.y - b.center.y));

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask) =>
            OnLayers(layerMask).Where(c =>
            {
                var b = c.bounds;
                float dx = Math.Max(Math.Abs(point.x - b.center.x) - b.extents.x, 0), dy = Math.Max(Math.Abs(point.y - b.center.y) - b.extents.y, 0);
                return dx * dx + dy * dy <= radius * radius;
            }).ToArray();

        /// <summary>The first collider on the mask's layers that the segment from start to end crosses.</summary>
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
        {
            foreach (var c in OnLayers(layerMask))
            {
                var b = c.bounds;
                float t0 = 0, t1 = 1;
                bool Slab(float s, float d, float min, float max)
                {
                    if (Math.Abs(d) < 1e-7f) return s >= min && s <= max;
                    float a = (min - s) / d, z = (max - s) / d;
                    t0 = Math.Max(t0, Math.Min(a, z));
                    t1 = Math.Min(t1, Math.Max(a, z));
                    return t0 <= t1;
                }
                if (Slab(start.x, end.x - start.x, b.center.x - b.extents.x, b.center.x + b.extents.x)
                    && Slab(start.y, end.y - start.y, b.center.y - b.extents.y, b.center.y + b.extents.y))
                    return new RaycastHit2D { collider = c };
            }
            return new RaycastHit2D();
        }

        internal static void Step(float dt)
        {
            var colliders = Colliders();
            var bodyOf = colliders.ToDictionary(c => c, c => c.GetComponent<Rigidbody2D>());
            var bodies = bodyOf.Values.Where(b => b != null && !b.isKinematic).Distinct().ToList();
            var moved = new Dictionary<Rigidbody2D, Vector2>();
            foreach (var b in bodies)
            {
                b.velocity = new Vector2(b.velocity.x + gravity.x * dt, b.velocity.y + gravity.y * dt);
                moved[b] = b.velocity * dt;
                b.transform.position += (Vector3)moved[b];
            }

            // A pair counts as touching a little before it overlaps, so a body resting on the
            // ground stays in contact from step to step.
            var now = new HashSet<(Collider2D, Collider2D)>();
            var started = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var pair = (colliders[i], colliders[j]);
                    if (bodyOf[colliders[i]] == null && bodyOf[colliders[j]] == null) continue;
                    var o = Overlap(colliders[i].bounds, colliders[j].bounds);
                    if (o.x < -0.01f || o.y < -0.01f) continue;
                    now.Add(pair);
                    if (!contacts.Contains(pair)) started.Add(pair);
                }
            contacts = now;

            foreach (var (a, b) in started)
            {
                if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
                if (a.isTrigger || b.isTrigger)
                {
                    Host.SendToObject(a.gameObject, "OnTriggerEnter2D", b);
                    Host.SendToObject(b.gameObject, "OnTriggerEnter2D", a);
                    continue;
                }
                Host.SendToObject(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                Host.SendToObject(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                Rigidbody2D ra = bodyOf[a], rb = bodyOf[b];
                if (ra != null && rb != null && !ra.isKinematic && !rb.isKinematic)
                    (ra.velocity, rb.velocity) = (rb.velocity, ra.velocity);
            }

            var walls = colliders.Where(c => !c.isTrigger && bodyOf[c] == null).ToList();
            foreach (var c in colliders.Where(c => !c.isTrigger && bodies.Contains(bodyOf[c])))
                foreach (var wall in walls)
                {
                    if (!c.gameObject.activeInHierarchy || !wall.gameObject.activeInHierarchy) continue;
                    Bounds cb = c.bounds, wb = wall.bounds;
                    var o = Overlap(cb, wb);
                    if (o.x <= 0 || o.y <= 0) continue;
                    // Out along the axis it came in by, or the shorter one when it was inside on both.
                    var body = bodyOf[c];
                    var p = c.transform.position;
                    var before = Overlap(new Bounds(cb.center - (Vector3)moved[body], cb.size), wb);
                    // Only the speed into the wall goes; a body already moving away keeps it.
                    var v = body.velocity;
                    if (before.y > 1e-4f && (before.x <= 1e-4f || o.x < o.y))
                    {
                        bool left = cb.center.x < wb.center.x;
                        p.x += left ? -o.x : o.x;
                        body.velocity = new Vector2(left ? Math.Min(v.x, 0) : Math.Max(v.x, 0), v.y);
                    }
                    else
                    {
                        bool below = cb.center.y < wb.center.y;
                        p.y += below ? -o.y : o.y;
                        body.velocity = new Vector2(v.x, below ? Math.Min(v.y, 0) : Math.Max(v.y, 0));
                    }
                    c.transform.position = p;
                }
        }
    }
}
