// A plain stand-in for the Unity engine and its Advertisements package, not the engine: only the
// few members that the game's scripts use, so that they build and run outside Unity.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        // Makes the component and runs its Awake and then its Start, where the class declares
        // them, as the engine does before the first frame.
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            foreach (string name in new[] { "Awake", "Start" })
            {
                MethodInfo method = typeof(T).GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(component, null);
                }
            }
            return component;
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.UI
{
}

namespace UnityEngine.Advertisements
{
}
