// Stand-in for Unity's built-in components (not Unity's code): camera rays, sphere colliders and
// raycasts, animators whose animation events the host sets, straight-line navigation agents, and
// plain particle and audio components (there is no renderer and no sound device).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>The ray from the camera through a screen point; the centre gives its forward direction.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float scale = (float)Math.Tan(fieldOfView * Math.PI / 360) / (Screen.height / 2f);
            Vector3 local = new Vector3((position.x - Screen.width / 2f) * scale, (position.y - Screen.height / 2f) * scale, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    /// <summary>A sphere of the given radius around its object's position.</summary>
    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public static class Physics
    {
        /// <summary>The nearest collider of an active object that the ray meets.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.PositiveInfinity;
            foreach (Collider collider in Engine.objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Collider>()).Where(c => c != null))
            {
                Vector3 toCentre = collider.transform.position - ray.origin;
                float along = Vector3.Dot(toCentre, ray.direction);
                float miss = toCentre.sqrMagnitude - along * along;
                if (miss > collider.radius * collider.radius)
                    continue;
                float distance = along - (float)Math.Sqrt(collider.radius * collider.radius - miss);
                if (distance < 0 || distance >= nearest)
                    continue;
                nearest = distance;
                Vector3 point = ray.origin + ray.direction * distance;
                hitInfo = new RaycastHit { collider = collider, point = point, normal = (point - collider.transform.position).normalized };
            }
            return hitInfo.collider != null;
        }
    }

    public class Animator : Behaviour
    {
        public float speed = 1;

        /// <summary>Set by the host in place of the animation clips: for a parameter value, the clip's
        /// length in seconds and the method its animation event calls on this object when it ends.</summary>
        public Dictionary<int, (float length, string method)> events = new Dictionary<int, (float, string)>();

        Dictionary<string, int> parameters = new Dictionary<string, int>();
        int state;
        float played;

        public void SetInteger(string name, int value)
        {
            if (parameters.TryGetValue(name, out int old) && old == value)
                return;
            parameters[name] = value;
            state = value;
            played = 0;
        }

        public int GetInteger(string name) => parameters.TryGetValue(name, out int value) ? value : 0;

        internal override Component Copy()
        {
            Animator copy = (Animator)base.Copy();
            copy.parameters = new Dictionary<string, int>(parameters);
            return copy;
        }

        internal override void Tick(float delta)
        {
            played += delta * speed;
            if (events.TryGetValue(state, out var clip) && played >= clip.length)
            {
                played = 0;
                gameObject.SendMessage(clip.method);
            }
        }
    }

    /// <summary>Walks its object in a straight line to the destination, stopping at stoppingDistance.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float stoppingDistance;
        Vector3 target;
        float remaining = float.PositiveInfinity;

        public bool pathPending => false;
        public bool hasPath { get; private set; }
        public Vector3 velocity { get; private set; }
        public float remainingDistance => remaining;

        public Vector3 destination
        {
            get => target;
            set
            {
                target = value;
                remaining = Vector3.Distance(transform.position, value);
            }
        }

        internal override void Tick(float delta)
        {
            Vector3 direction = (target - transform.position).normalized;
            hasPath = enabled && remaining > stoppingDistance && !float.IsInfinity(remaining);
            velocity = hasPath ? direction * speed : Vector3.zero;
            if (!hasPath)
                return;
            remaining = Math.Max(stoppingDistance, remaining - speed * delta);
            transform.position = target - direction * remaining;
        }
    }

    /// <summary>Plain: there is no renderer.</summary>
    public class ParticleSystem : Component
    {
        public void Stop()
        {
        }

        public void Emit(int count)
        {
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>Plain: there is no sound device.</summary>
    public class AudioSource : Behaviour
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
        }
    }
}
