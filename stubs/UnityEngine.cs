// A plain stand-in for the Unity engine, which these machines lack: only what the scripts in src/ and
// the start in example/ call. No renderer, physics, input system or scene loader.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public T GetComponent<T>() where T : Component => this.gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Transform parent;
    }

    public class SpriteRenderer : Component
    {
        public Material material = new Material { shader = Shader.Find("Sprites/Default") };
    }

    public class Material { public Shader shader; }

    public class Shader
    {
        public string name;
        /// <summary>
        /// Any name gives a new shader with that name in this stub, unlike Unity, which returns
        /// null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public record struct Vector3(float x, float y, float z);

    public class GameObject
    {
        // The one scene the engine holds.
        internal static readonly List<GameObject> scene = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();
        public string name;
        public Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            this.transform = this.AddComponent<Transform>();
            scene.Add(this);
        }

        private bool activeInHierarchy => this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);

        public static GameObject Find(string name) => scene.Find(o => o.name == name && o.activeInHierarchy);

        public T GetComponent<T>() where T : Component => this.components.Find(c => c is T) as T;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            this.components.Add(component);
            return component;
        }

        /// <summary>
        /// Only sets the flag here, unlike Unity, which also calls OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) => this.activeSelf = value;

        public void SendMessage(string methodName)
        {
            foreach (var component in this.components.ToArray())
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}

namespace UnityEngine.UI { }
