// Stand-in for the Unity engine (Unity is not on these machines): the objects, components and
// assets that the scripts in src/ use, with only the members they call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Keeps the object through level loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> loaded = new List<GameObject>(); // in the order they were made
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            loaded.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return default(T);
        }

        public static GameObject Find(string name)
        {
            return loaded.Find(gameObject => gameObject.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
    }

    /// <summary>The position is kept relative to the parent, so children move with it.</summary>
    public class Transform : Component
    {
        private Transform parentTransform;
        private Vector3 localPosition;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform = value;
                position = world;
            }
        }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class RuntimeAnimatorController : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Animator : Component
    {
        public RuntimeAnimatorController runtimeAnimatorController;
    }

    /// <summary>
    /// A clip is heard when its source is still playing it at the end of the frame in which Play
    /// was called; each is listed in heard as "OBJECT CLIP" for the host.
    /// </summary>
    public class AudioSource : Component
    {
        public static readonly List<string> heard = new List<string>();
        internal static readonly List<AudioSource> playedThisFrame = new List<AudioSource>();
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            if (!playedThisFrame.Contains(this))
                playedThisFrame.Add(this);
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    /// <summary>A box of the given size, centred on the object, for trigger overlaps.</summary>
    public class Collider2D : Component
    {
        public Vector3 size = new Vector3(1, 1, 0);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}
