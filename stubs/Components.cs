// Stand-in for the Unity engine's built-in components and assets: Rigidbody2D, Collider2D,
// BoxCollider2D, SpriteRenderer, Sprite, SortingLayer, Animator, ParticleSystem, AudioSource,
// AudioClip, Canvas and UnityEngine.Audio.AudioMixer. They hold what is set; nothing is drawn or played.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A body whose velocity the engine adds to its position each fixed step.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }

        /// <summary>Written through to the transform.</summary>
        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }
    }

    /// <summary>A trigger area of 1×1 around its object.</summary>
    public class Collider2D : Behaviour
    {
        internal virtual Vector2 Extent => new Vector2(1f, 1f);

        internal (float xMin, float xMax, float yMin, float yMax) Box()
        {
            Vector2 p = transform.position, half = Extent * 0.5f;
            return (p.x - half.x, p.x + half.x, p.y - half.y, p.y + half.y);
        }
    }

    /// <summary>A trigger area of its size around its object.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1f, 1f);

        internal override Vector2 Extent => size;
    }

    public class Sprite : Object { }

    public struct SortingLayer
    {
        public int id { get; private set; }

        /// <summary>The project's sorting layers: only "Default", whose id is 0.</summary>
        public static SortingLayer[] layers => new[] { new SortingLayer { id = 0 } };
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public void SetTrigger(string name) { }
    }

    public class ParticleSystem : Component
    {
        private float lifetime = 5f;

        public bool isPlaying { get; private set; }

        public MainModule main => new MainModule(this);

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;

        /// <summary>A view on its particle system's settings, as in Unity.</summary>
        public struct MainModule
        {
            private readonly ParticleSystem system;

            internal MainModule(ParticleSystem system) => this.system = system;

            public float startLifetime
            {
                get => system.lifetime;
                set => system.lifetime = value;
            }
        }
    }

    public class AudioClip : Object { }

    public class Canvas : Behaviour { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }
}

namespace UnityEngine.Audio
{
    /// <summary>Holds the exposed parameters that are set.</summary>
    public class AudioMixer : Object
    {
        private readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            parameters[name] = value;
            return true;
        }
    }
}
