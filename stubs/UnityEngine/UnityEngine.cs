// Stand-in for the Unity engine (UnityEngine): not the engine, only the members that the scripts in
// src/ call, kept in a plain scene of GameObjects that Engine.cs drives. There is no renderer.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Adds a copy of the object to the scene, named "name(Clone)": the scripts copy only bare objects.</summary>
        public static Object Instantiate(Object original)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.activeSelf = ((GameObject)original).activeSelf;
            copy.transform.position = ((GameObject)original).transform.position;
            return copy;
        }

        /// <summary>Takes the object and its children out of the scene; a texture holds nothing to release here.</summary>
        public static void Destroy(Object obj)
        {
            if (!(obj is GameObject gameObject))
                return;
            gameObject.transform.parent = null;
            Engine.roots.Remove(gameObject);
            gameObject.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        public Transform transform { get; private set; }
        internal bool activeSelf = true;

        /// <summary>A new object is a root of the loaded scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.roots.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>A destroyed object throws, as Unity's does.</summary>
        public T GetComponent<T>() where T : class
        {
            if (destroyed)
                throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return null;
        }

        /// <summary>Looks at the object, then at its children and theirs.</summary>
        public T GetComponentInChildren<T>() where T : class
        {
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.children.Count; i++)
                found = transform.children[i].gameObject.GetComponentInChildren<T>();
            return found;
        }
    }

    public class MissingReferenceException : System.Exception
    {
        public MissingReferenceException(string message) : base(message)
        {
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;

        /// <summary>Setting a parent moves the object under it; null makes it a root.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                else
                    Engine.roots.Remove(gameObject);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
                else
                    Engine.roots.Add(gameObject);
            }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine up to its first yield; Engine resumes it on later frames.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Run(routine);
        }

        public static void print(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>An int from min up to max, max excluded.</summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android,
    }

    public static class Application
    {
        /// <summary>Set by the host: the folder where the game keeps its files.</summary>
        public static string persistentDataPath = "";

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.LinuxPlayer; }
        }

        /// <summary>The scene loads at the end of the frame; a name with no scene is reported and ignored.</summary>
        public static void LoadLevel(string name)
        {
            if (Engine.Scenes.ContainsKey(name))
                Engine.pending = name;
            else
                System.Console.WriteLine("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
        }
    }

    public static class Screen
    {
        public static int width
        {
            get { return 960; }
        }

        public static int height
        {
            get { return 640; }
        }
    }

    public enum TextureFormat
    {
        RGB24,
    }

    /// <summary>An RGB24 picture: ReadPixels reads the blank frame, as nothing is rendered.</summary>
    public class Texture2D : Object
    {
        private readonly int width;
        private readonly int height;
        private readonly byte[] pixels;

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            pixels = new byte[width * height * 3];
        }

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            System.Array.Clear(pixels, 0, pixels.Length);
        }

        public byte[] EncodeToPNG()
        {
            MemoryStream png = new MemoryStream();
            new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, png);
            return png.ToArray();
        }

        public void Compress(bool highQuality)
        {
        }

        public void Apply()
        {
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }
}

namespace UnityEngine.UI
{
    // Unity's UI kit: kaiShi names the namespace and uses nothing in it, so it holds only this.
    internal static class UI
    {
    }
}
