// Stand-in for the Unity engine: camera, audio, animation, particles, renderers, physics bodies, GUI
// elements and blank assets. They keep their state; nothing is drawn or heard.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        internal float fieldOfView = 60, nearClipPlane = 0.3f;
        internal float aspect { get { return Screen.width / (float)Screen.height; } }
        float TanHalf { get { return (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }

        // A perspective ray through a screen point (origin bottom-left), starting on the near plane.
        public Ray ScreenPointToRay(Vector3 position)
        {
            float nx = 2 * position.x / Screen.width - 1, ny = 2 * position.y / Screen.height - 1;
            Vector3 d = transform.rotation * new Vector3(nx * TanHalf * aspect, ny * TanHalf, 1);
            return new Ray(transform.position + d * nearClipPlane, d);
        }

        // The screen point of a world position, or null when it is behind the camera.
        internal Vector2? WorldToScreen(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            if (v.z <= 0) return null;
            return new Vector2((v.x / (v.z * TanHalf * aspect) + 1) / 2 * Screen.width, (v.y / (v.z * TanHalf) + 1) / 2 * Screen.height);
        }
    }

    public class AudioListener : Behaviour { }

    public class AudioSource : Behaviour
    {
        const float NominalLength = 1f;   // clips have no length here; a one-shot plays for 1 s
        bool playing;
        float endTime;
        float vol = 1;

        public AudioClip clip { get; set; }
        public float volume { get { return vol; } set { vol = Mathf.Clamp01(value); } }   // held in 0..1, as in Unity
        public bool loop { get; set; }
        public bool isPlaying { get { return playing && (loop || Time.time < endTime); } }
        public void Play() { playing = true; endTime = Time.time + NominalLength; }
        public void Stop() { playing = false; }
    }

    public class Animation : Behaviour
    {
        const float NominalLength = 1f;   // every clip lasts 1 s (30 frames)
        bool playing;
        float endTime;
        internal string clip;

        public WrapMode wrapMode { get; set; }
        public bool isPlaying
        {
            get
            {
                string w = wrapMode.ToString();
                return playing && (w == "Loop" || w == "PingPong" || Time.time < endTime);
            }
        }
        /// <summary>
        /// Any name plays and gives true, while Unity gives false when the component has no clip of
        /// that name.
        /// </summary>
        public bool Play(string animation) { clip = animation; playing = true; endTime = Time.time + NominalLength; return true; }
        public void Stop(string name) { if (clip == name) playing = false; }
    }

    public class ParticleEmitter : Component
    {
        internal int emitted;
        public bool emit { get; set; } = true;
        /// <summary>
        /// The call is only counted: Unity would emit particles, but none are made here.
        /// </summary>
        public void Emit() { emitted++; }
    }

    public class ParticleAnimator : Component
    {
        public bool autodestruct { get; set; }
    }

    public class Renderer : Component
    {
        Material m_material;
        public bool enabled { get; set; } = true;
        public Material material { get { return m_material ?? (m_material = Player.Asset<Material>(name)); } set { m_material = value; } }
    }

    public class MeshRenderer : Renderer { }
    public class ParticleRenderer : Renderer { }

    public class Rigidbody : Component
    {
        internal bool sleeping;
        public bool isKinematic { get; set; }
        public void Sleep() { sleeping = true; }
    }

    public class Collider : Component
    {
        internal bool enabled = true, forcedOnly;

        // A ray against this collider alone (a box; other colliders are never hit).
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            float t;
            if (!(this is BoxCollider box) || !Physics.Hit(box, ray.origin, ray.direction.normalized, out t) || t > distance) return false;
            hitInfo = new RaycastHit { m_collider = this, m_point = ray.origin + ray.direction.normalized * t, m_distance = t };
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        internal Vector3 center = Vector3.zero;
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class Collision
    {
        internal GameObject other;
        public GameObject gameObject { get { return other; } }
    }

    public class GUIText : Behaviour
    {
        public string text { get; set; } = "";
        public Font font { get; set; } = new Font();
        public float lineSpacing { get; set; } = 1;
    }

    public class GUITexture : Behaviour
    {
        public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset { get; set; }
    }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
        public void SetColor(string propertyName, Color color) { if (propertyName == "_Color") this.color = color; }
    }

    public class Texture : Object
    {
        internal int w, h;
    }

    public class Texture2D : Texture
    {
        public int width { get { return w; } }
        public int height { get { return h; } }
    }

    public class Font : Object { }
    public class AudioClip : Object { }
    public class Mesh : Object { }
}
