// A plain stand-in for the Unity engine, not the engine: only the UnityEngine members that the
// scripts, the example and the tests call, so that they build and run outside Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        /// <summary>
        /// A new GameObject is active, as in the engine.
        /// </summary>
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : MonoBehaviour
        {
            foreach (MonoBehaviour component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Saved ints by key, kept in memory; a key never set reads 0.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        /// <summary>
        /// True on a new button, as in the engine.
        /// </summary>
        public bool interactable { get; set; } = true;
    }
}
