// Stand-in for the Unity engine (UnityEngine.dll): values and the built-in components the scripts use, as plain data.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public struct Color
    {
        public float r, g, b;

        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
    }

    public class Camera : Behaviour
    {
        // The active camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (GameObject g in GameObject.all)
                    if (g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() != null)
                        return g.GetComponent<Camera>();
                return null;
            }
        }
    }

    public class Animator : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Only sets isPlaying, which stays true from then on, unlike Unity, where it turns false
        /// when the clip ends or playback stops.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    /// <summary>
    /// Plain data here: velocity moves nothing, unlike Unity, where a non-kinematic body is moved
    /// and pulled by gravity at each physics step.
    /// </summary>
    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collider collider;
    }

    public class Material : Object
    {
        internal Renderer owner;
        public Color color;
    }

    public class Renderer : Component
    {
        Material own;

        // As in Unity, each renderer (a copy's too) has a material of its own.
        public Material material
        {
            get
            {
                if (own == null || own.owner != this)
                    own = new Material { owner = this, color = own == null ? new Color(1, 1, 1) : own.color };
                return own;
            }
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Font font;
    }
}
