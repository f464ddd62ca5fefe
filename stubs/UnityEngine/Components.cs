// Stand-in for the Unity engine's components and services that the game's scripts call: renderers
// and materials, sound, the animator, 2D colliders and bodies, particles, the camera, mouse input,
// time, scene loading and WaitForSeconds. Each keeps the state the scripts set, and what a player
// would see or hear goes to the trace.
using System.Globalization;

namespace UnityEngine
{
    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        Material own;

        /// <summary>This renderer's own material, white with alpha 1 at start.</summary>
        public Material material => own ??= new Material();
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class Sprite : Object
    {
        public Sprite(string name) => this.name = name;
    }

    public class SpriteRenderer : Renderer
    {
        Sprite shown;

        public Sprite sprite
        {
            get => shown;
            set
            {
                shown = value;
                Engine.Log("sprite " + name + " " + (value ? value.name : "none"));
            }
        }
    }

    public class AudioSource : Component
    {
        public bool playOnAwake;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Log("sound " + name);
        }

        public void Pause()
        {
            if (!isPlaying) return;
            isPlaying = false;
            Engine.Log("pause " + name);
        }
    }

    public static class AudioListener
    {
        internal static float level = 1f;

        /// <summary>The volume of all sound, 1 at start.</summary>
        public static float volume
        {
            get => level;
            set
            {
                if (level == value) return;
                level = value;
                Engine.Log("volume " + value.ToString(CultureInfo.InvariantCulture));
            }
        }
    }

    public class Animator : Component
    {
        /// <summary>The state last played.</summary>
        public string currentState { get; private set; }

        public void Play(string stateName)
        {
            currentState = stateName;
            Engine.Log("anim " + name + " " + stateName);
        }
    }

    /// <summary>A trigger circle: contacts and mouse presses reach it within its radius.</summary>
    public class Collider2D : Component
    {
        public bool enabled = true;
        public float radius = 0.5f;
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1f;
    }

    public class ParticleSystem : Component
    {
    }

    /// <summary>
    /// The one orthographic camera, on the origin: a screen of pixelWidth by pixelHeight showing
    /// orthographicSize world units above and below its centre.
    /// </summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();

        public float orthographicSize = 8f;
        public int pixelWidth = 1280;
        public int pixelHeight = 720;

        float PixelsPerUnit => pixelHeight / (2f * orthographicSize);

        public Vector3 WorldToScreenPoint(Vector3 p) =>
            new Vector3(p.x * PixelsPerUnit + pixelWidth / 2f, p.y * PixelsPerUnit + pixelHeight / 2f, p.z);

        public Vector3 ScreenToWorldPoint(Vector3 p) =>
            new Vector3((p.x - pixelWidth / 2f) / PixelsPerUnit, (p.y - pixelHeight / 2f) / PixelsPerUnit, p.z);

        public Vector3 ViewportToWorldPoint(Vector3 p) =>
            ScreenToWorldPoint(new Vector3(p.x * pixelWidth, p.y * pixelHeight, p.z));
    }

    public static class Input
    {
        /// <summary>The pointer's screen point.</summary>
        public static Vector3 mousePosition { get; internal set; }
    }

    public static class Time
    {
        public static float deltaTime => Engine.FrameTime;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadLevel(string name) => Engine.LoadLevel(name);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
