// Stand-in for the Unity engine, not a rebuild: axis-aligned 2D boxes, bodies, pushes, queries and contact messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic = 0, Kinematic = 1, Static = 2 }
    public enum CapsuleDirection2D { Vertical = 0, Horizontal = 1 }

    public abstract class Collider2D : Behaviour
    {
        static int _计数;
        [NonSerialized] internal int _id = ++_计数;

        /// <summary>Switched off: its contacts end, so the next overlap enters again.</summary>
        internal void F_断开() => _id = ++_计数;

        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        internal abstract Vector2 F_尺寸 { get; }

        /// <summary>The nearest Rigidbody2D on this object or a parent.</summary>
        public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();

        /// <summary>World box: position + offset*lossyScale, size*|lossyScale|.</summary>
        internal void F_盒(out Vector2 min, out Vector2 max)
        {
            // Every collider is an axis-aligned box built from position, offset and lossyScale,
            // while Unity's colliders turn with the transform.
            Vector3 s = transform.lossyScale, p = transform.position;
            Vector2 size = F_尺寸, off = offset;
            float cx = p.x + off.x * s.x, cy = p.y + off.y * s.y;
            float hx = Math.Abs(size.x * s.x) / 2, hy = Math.Abs(size.y * s.y) / 2;
            min = new Vector2(cx - hx, cy - hy);
            max = new Vector2(cx + hx, cy + hy);
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
        internal override Vector2 F_尺寸 => size;
    }

    public class CapsuleCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
        public CapsuleDirection2D direction { get; set; }
        /// <summary>
        /// A capsule acts as a plain box of this size: its rounded ends and direction are never
        /// used, unlike in Unity.
        /// </summary>
        internal override Vector2 F_尺寸 => size;
    }

    /// <summary>
    /// Only velocity, drag, gravityScale and bodyType act here: mass is never read, and Unity's
    /// AddForce, MovePosition and rotation are missing.
    /// </summary>
    public sealed class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float drag { get; set; }
        public float mass { get; set; } = 1f;
        public float gravityScale { get; set; } = 1f;
        public RigidbodyType2D bodyType { get; set; }
    }

    /// <summary>
    /// It carries only the other collider; Unity's contacts, relative velocity and otherCollider
    /// are missing.
    /// </summary>
    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
    }

    public struct ContactFilter2D
    {
        public bool useTriggers;
        public bool useLayerMask;
        public LayerMask layerMask;
    }

    /// <summary>
    /// Only collider, point and distance are filled; Unity's normal and fraction are missing.
    /// </summary>
    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public float distance { get; internal set; }
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Gravity is fixed here, while Unity lets Physics2D.gravity be changed.
        /// </summary>
        static readonly Vector2 gravity = new Vector2(0, -9.81f);
        static readonly HashSet<(int, int)> _忽略 = new HashSet<(int, int)>();
        static HashSet<long> _接触 = new HashSet<long>();

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            var k = (Math.Min(layer1, layer2), Math.Max(layer1, layer2));
            if (ignore) _忽略.Add(k); else _忽略.Remove(k);
        }

        public static bool GetIgnoreLayerCollision(int layer1, int layer2) =>
            _忽略.Contains((Math.Min(layer1, layer2), Math.Max(layer1, layer2)));

        internal static void F_重置()
        {
            _忽略.Clear();
            _接触.Clear();
        }

        static List<Collider2D> F_碰撞体()
        {
            var list = new List<Collider2D>();
            foreach (GameObject go in EngineHost._物体)
                if (go.activeInHierarchy)
                    foreach (Component c in go._组件)
                        if (c is Collider2D col && col.enabled && !col._destroyed) list.Add(col);
            return list;
        }

        static bool F_重叠(Vector2 amin, Vector2 amax, Vector2 bmin, Vector2 bmax, float margin) =>
            amin.x < bmax.x + margin && bmin.x < amax.x + margin && amin.y < bmax.y + margin && bmin.y < amax.y + margin;

        /// <summary>Moves bodies, pushes Dynamic ones out of solid non-Dynamic colliders, then sends enter messages.</summary>
        internal static void F_模拟(float dt)
        {
            List<Collider2D> cols = F_碰撞体();
            var bodyOf = new Dictionary<Collider2D, Rigidbody2D>();
            foreach (Collider2D c in cols) bodyOf[c] = c.attachedRigidbody;
            foreach (GameObject go in EngineHost._物体.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                Rigidbody2D rb = go.GetComponent<Rigidbody2D>();
                if (rb == null || rb.bodyType == RigidbodyType2D.Static) continue;
                Vector2 v = rb.velocity;
                if (rb.bodyType == RigidbodyType2D.Dynamic)
                {
                    v = (v + gravity * (rb.gravityScale * dt)) * (1f / (1f + dt * rb.drag));
                    rb.velocity = v;
                }
                Vector2 d = v * dt;
                go.transform.position += new Vector3(d.x, d.y, 0);
                // Only a Dynamic body is pushed, so two Dynamic bodies overlap freely, unlike in
                // Unity, and the push only zeroes the part of the velocity aimed into the
                // collider.
                if (rb.bodyType == RigidbodyType2D.Dynamic) F_推出(rb, d, cols, bodyOf);
            }
            F_接触消息(cols, bodyOf);
        }

        static void F_推出(Rigidbody2D rb, Vector2 d, List<Collider2D> cols, Dictionary<Collider2D, Rigidbody2D> bodyOf)
        {
            foreach (Collider2D a in cols)
            {
                if (a.isTrigger || bodyOf[a] != rb) continue;
                foreach (Collider2D b in cols)
                {
                    Rigidbody2D bb = bodyOf[b];
                    if (b.isTrigger || bb == rb || (bb != null && bb.bodyType == RigidbodyType2D.Dynamic)
                        || GetIgnoreLayerCollision(a.gameObject.layer, b.gameObject.layer)) continue;
                    a.F_盒(out Vector2 amin, out Vector2 amax);
                    b.F_盒(out Vector2 bmin, out Vector2 bmax);
                    if (!F_重叠(amin, amax, bmin, bmax, 0f)) continue;
                    float ox = Math.Min(amax.x, bmax.x) - Math.Max(amin.x, bmin.x);
                    float oy = Math.Min(amax.y, bmax.y) - Math.Max(amin.y, bmin.y);
                    bool wasApartX = amax.x - d.x <= bmin.x + 1e-4f || amin.x - d.x >= bmax.x - 1e-4f;
                    bool wasApartY = amax.y - d.y <= bmin.y + 1e-4f || amin.y - d.y >= bmax.y - 1e-4f;
                    bool alongX = wasApartX != wasApartY ? wasApartX : ox < oy;
                    Vector2 v = rb.velocity;
                    Vector3 p = rb.transform.position;
                    if (alongX)
                    {
                        float s = amin.x + amax.x < bmin.x + bmax.x ? -1f : 1f;
                        p.x += s * ox;
                        if (v.x * s < 0) v.x = 0;
                    }
                    else
                    {
                        float s = amin.y + amax.y < bmin.y + bmax.y ? -1f : 1f;
                        p.y += s * oy;
                        if (v.y * s < 0) v.y = 0;
                    }
                    rb.transform.position = p;
                    rb.velocity = v;
                }
            }
        }

        /// <summary>
        /// Only enter messages exist here: OnCollisionStay2D, OnCollisionExit2D, OnTriggerStay2D
        /// and OnTriggerExit2D, which Unity sends, are never sent.
        /// </summary>
        static void F_接触消息(List<Collider2D> cols, Dictionary<Collider2D, Rigidbody2D> bodyOf)
        {
            var now = new HashSet<long>();
            var enter = new List<(Collider2D, Collider2D)>();
            var box = new Dictionary<Collider2D, (Vector2, Vector2)>();
            foreach (Collider2D c in cols)
            {
                c.F_盒(out Vector2 mn, out Vector2 mx);
                box[c] = (mn, mx);
            }
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider2D a = cols[i], b = cols[j];
                    Rigidbody2D ra = bodyOf[a], rbb = bodyOf[b];
                    bool trig = a.isTrigger || b.isTrigger;
                    // A Kinematic body touching a static collider or another Kinematic body still
                    // gets OnCollisionEnter2D here; Unity sends none for those pairs unless full
                    // kinematic contacts are on.
                    if (a.gameObject == b.gameObject || (ra != null && ra == rbb) || (!trig && ra == null && rbb == null)
                        || GetIgnoreLayerCollision(a.gameObject.layer, b.gameObject.layer)) continue;
                    if (!F_重叠(box[a].Item1, box[a].Item2, box[b].Item1, box[b].Item2, trig ? 0f : 0.01f)) continue;
                    long k = ((long)Math.Min(a._id, b._id) << 32) | (uint)Math.Max(a._id, b._id);
                    now.Add(k);
                    if (!_接触.Contains(k)) enter.Add((a, b));
                }
            _接触 = now;
            foreach (var (a, b) in enter)
            {
                F_发送(a, b, bodyOf[a]);
                F_发送(b, a, bodyOf[b]);
            }
        }

        static void F_发送(Collider2D self, Collider2D other, Rigidbody2D body)
        {
            bool trig = self.isTrigger || other.isTrigger;
            object arg = trig ? other : new Collision2D { collider = other };
            string msg = trig ? "OnTriggerEnter2D" : "OnCollisionEnter2D";
            F_发给物体(self.gameObject, msg, arg);
            if (body != null && body.gameObject != self.gameObject) F_发给物体(body.gameObject, msg, arg);
        }

        static void F_发给物体(GameObject go, string msg, object arg)
        {
            foreach (Component c in go._组件.ToArray())
                if (c is MonoBehaviour mb && !mb._destroyed) EngineHost.F_消息(mb, msg, arg);
        }

        static bool F_层(Collider2D c, int layerMask) => (layerMask & (1 << c.gameObject.layer)) != 0;

        public static int OverlapBox(Vector2 point, Vector2 size, float angle, ContactFilter2D contactFilter, List<Collider2D> results)
        {
            results.Clear();
            foreach (Collider2D c in F_查询(point, size, contactFilter.useLayerMask ? contactFilter.layerMask._mask : -1))
                if (contactFilter.useTriggers || !c.isTrigger) results.Add(c);
            return results.Count;
        }

        public static Collider2D[] OverlapBoxAll(Vector2 point, Vector2 size, float angle, int layerMask) =>
            F_查询(point, size, layerMask).ToArray();

        /// <summary>
        /// The query box never turns: the angle passed to OverlapBox, OverlapBoxAll and BoxCast is
        /// ignored, while Unity rotates the box by it.
        /// </summary>
        static List<Collider2D> F_查询(Vector2 point, Vector2 size, int layerMask)
        {
            var list = new List<Collider2D>();
            Vector2 h = new Vector2(Math.Abs(size.x) / 2, Math.Abs(size.y) / 2);
            foreach (Collider2D c in F_碰撞体())
            {
                if (!F_层(c, layerMask)) continue;
                c.F_盒(out Vector2 mn, out Vector2 mx);
                if (F_重叠(point - h, point + h, mn, mx, 1e-4f)) list.Add(c);
            }
            return list;
        }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) =>
            BoxCast(origin, Vector2.zero, 0f, direction, distance, layerMask);

        /// <summary>First collider the moving box meets (a ray when size is zero); point is on that collider's surface.</summary>
        public static RaycastHit2D BoxCast(Vector2 origin, Vector2 size, float angle, Vector2 direction, float distance, int layerMask)
        {
            Vector2 dir = direction.normalized, h = new Vector2(Math.Abs(size.x) / 2, Math.Abs(size.y) / 2);
            var best = new RaycastHit2D { distance = float.PositiveInfinity };
            foreach (Collider2D c in F_碰撞体())
            {
                if (!F_层(c, layerMask)) continue;
                c.F_盒(out Vector2 mn, out Vector2 mx);
                mn -= h;
                mx += h;
                float t0 = 0f, t1 = distance;
                if (!F_板(origin.x, dir.x, mn.x, mx.x, ref t0, ref t1) || !F_板(origin.y, dir.y, mn.y, mx.y, ref t0, ref t1)) continue;
                if (t0 >= best.distance) continue;
                Vector2 tip = origin + dir * t0 + new Vector2(dir.x * h.x, dir.y * h.y);
                mn += h;
                mx -= h;
                Vector2 pt = new Vector2(Math.Clamp(tip.x, mn.x, mx.x), Math.Clamp(tip.y, mn.y, mx.y));
                best = new RaycastHit2D { collider = c, distance = t0, point = pt };
            }
            return best.collider == null ? default : best;
        }

        static bool F_板(float o, float d, float mn, float mx, ref float t0, ref float t1)
        {
            if (Math.Abs(d) < 1e-8f) return o >= mn && o <= mx;
            float a = (mn - o) / d, b = (mx - o) / d;
            if (a > b) (a, b) = (b, a);
            t0 = Math.Max(t0, a);
            t1 = Math.Min(t1, b);
            return t0 <= t1;
        }
    }
}
