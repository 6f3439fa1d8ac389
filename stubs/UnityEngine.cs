// Stand-in for Unity's engine API: only the members the scripts and the engine's part call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Component
    {
    }

    public class BoxCollider : Component
    {
    }

    public struct Vector2
    {
        public float x, y;
    }

    public struct Vector3
    {
        public float x, y, z;
    }

    public static class Application
    {
        /// <summary>
        /// In this stub the path is a settable static field, unlike Unity, where persistentDataPath
        /// is a read-only property.
        /// </summary>
        public static string persistentDataPath = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Frappy")).FullName;
    }

    public class GameObject
    {
        private static Dictionary<string, GameObject> scene = new Dictionary<string, GameObject>();
        private List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            // A second object with the same name replaces the first here, whereas Unity keeps both
            // in the scene.
            scene[name] = this;
        }

        public static GameObject Find(string name)
        {
            return scene.TryGetValue(name, out GameObject found) ? found : null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
            {
                Call(component, methodName);
            }
        }

        private static void Call(Component component, string methodName)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}
