// Stand-in for the Unity engine, written for this game's scripts: no real physics, only bodies that
// sum forces, axis-aligned trigger boxes, and rays that meet those boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public float mass = 1;
        public bool useGravity = true;
        public float drag;
        public Vector3 velocity;
        Vector3 force;

        public void AddForce(Vector3 force) => this.force += force;

        internal void Move()
        {
            velocity += Time.deltaTime * (1 / mass * force + (useGravity ? new Vector3(0, -9.81f, 0) : new Vector3()));
            velocity = Math.Max(0, 1 - drag * Time.deltaTime) * velocity;
            transform.position += Time.deltaTime * velocity;
            force = new Vector3();
        }
    }

    /// <summary>
    /// Every Collider here is an axis-aligned box of the given size centred on its transform; in
    /// Unity, Collider is an abstract base and boxes are BoxCollider components.
    /// </summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Step()
        {
            List<Component> live = Host.Live();
            foreach (Rigidbody body in live.OfType<Rigidbody>()) body.Move();
            List<Collider> boxes = live.OfType<Collider>().ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    Collider a = boxes[i], b = boxes[j];
                    if ((a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null)
                        && Overlap(a.transform.position, a.size, b.transform.position, b.size))
                    {
                        now.Add((a, b));
                        // Each overlapping pair that has a Rigidbody gets OnTriggerStay every
                        // step; this stub never sends OnTriggerEnter, which Unity sends on first
                        // contact.
                        Tell(a, "OnTriggerStay", b);
                        Tell(b, "OnTriggerStay", a);
                    }
                }
            foreach ((Collider a, Collider b) in touching)
                if (!now.Contains((a, b)) && !a.destroyed && !b.destroyed)
                {
                    Tell(a, "OnTriggerExit", b);
                    Tell(b, "OnTriggerExit", a);
                }
            touching = now;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            foreach (Collider box in Host.Live().OfType<Collider>())
            {
                float enter = 0, leave = float.MaxValue;
                for (int i = 0; i < 3; i++)
                {
                    float low = box.transform.position[i] - box.size[i] / 2 - origin[i], high = low + box.size[i];
                    if (direction[i] == 0)
                    {
                        if (low > 0 || high < 0) leave = -1;
                        continue;
                    }
                    enter = Math.Max(enter, Math.Min(low / direction[i], high / direction[i]));
                    leave = Math.Min(leave, Math.Max(low / direction[i], high / direction[i]));
                }
                if (enter <= leave && enter <= maxDistance && !Overlap(origin, new Vector3(), box.transform.position, box.size))
                {
                    maxDistance = enter;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider != null;
        }

        static bool Overlap(Vector3 p, Vector3 pSize, Vector3 q, Vector3 qSize)
            => Enumerable.Range(0, 3).All(i => Math.Abs(p[i] - q[i]) * 2 < pSize[i] + qSize[i]);

        static void Tell(Collider to, string message, Collider other)
        {
            foreach (MonoBehaviour script in to.gameObject.GetComponents<MonoBehaviour>()) Host.Send(script, message, other);
        }
    }
}
