// Stand-in for Unity's Collider2D, Collision2D, Physics2D, Renderer, AudioSource and ScriptableObject:
// no physics, rendering or sound is done here.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Component
    {
        /// <summary>
        /// Width and height of the box around the object's position.
        /// </summary>
        public Vector2 size = new Vector2(1, 1);
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject;
    }

    public static class Physics2D
    {
        /// <summary>
        /// The active colliders whose box overlaps the circle.
        /// </summary>
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius)
        {
            return Engine.Objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Collider2D>()).Where(c =>
            {
                if (c == null) return false;
                var position = c.transform.position;
                float dx = Math.Max(Math.Abs(point.x - position.x) - c.size.x / 2, 0);
                float dy = Math.Max(Math.Abs(point.y - position.y) - c.size.y / 2, 0);
                return dx * dx + dy * dy <= radius * radius;
            }).ToArray();
        }
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1);
    }

    public class Renderer : Component
    {
        public Material material { get; } = new Material();
    }

    /// <summary>
    /// Only records whether it is playing.
    /// </summary>
    public class AudioSource : Component
    {
        public float volume = 1;

        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; }
    }

    public class ScriptableObject : Object
    {
    }
}
