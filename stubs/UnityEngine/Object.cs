// Stands in for the Unity engine: its objects, components and assets, with only the members that
// the game's scripts and the example call. Art and sound are blank: a texture is a name, a clip a
// name and a length.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed, kept;

        /// <summary>
        /// False for null and for a destroyed object.
        /// </summary>
        public static implicit operator bool(Object target)
        {
            return target != null && !target.destroyed;
        }

        public static void Destroy(Object target)
        {
            target.destroyed = true;
            var gameObject = target as GameObject;
            if (gameObject != null)
                foreach (var component in gameObject.components)
                {
                    component.destroyed = true;
                    var behaviour = component as MonoBehaviour;
                    if (behaviour != null && behaviour.awake)
                        behaviour.Call("OnDestroy");
                }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            target.kept = true;
        }
    }

    public class GameObject : Object
    {
        public bool active = true;
        public Renderer renderer = new Renderer();
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// A new object belongs to the scene that is loaded now.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            Engine.Objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { name = name, gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.Find(c => c is T) as T;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public AudioSource audio
        {
            get { return gameObject.GetComponent<AudioSource>(); }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awake, started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Run(this, routine);
        }

        /// <summary>
        /// Calls a message such as Update by name, public or private, where the script has it.
        /// </summary>
        internal void Call(string message)
        {
            var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public class Renderer
    {
        public bool enabled = true;
    }

    /// <summary>
    /// A collider is hit where its rect, in screen pixels from the top left, holds the point.
    /// </summary>
    public class Collider : Component
    {
        public Rect rect;
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("play " + clip.name);
        }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }
}
