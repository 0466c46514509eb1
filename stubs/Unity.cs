// Stand-in for UnityEngine: not the engine, only what the plugin calls (MonoBehaviour, Time.time)
// and the engine's part that the host plays (adding a component, running a frame, moving the clock).
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        private readonly List<MonoBehaviour> composants = new List<MonoBehaviour>();

        /// <summary>Creates the component and calls its private Awake, as Unity does.</summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T composant = new T();
            composants.Add(composant);
            Appeler(composant, "Awake");
            return composant;
        }

        /// <summary>One frame: every component's Update runs.</summary>
        public void RunFrame()
        {
            foreach (MonoBehaviour composant in composants)
                Appeler(composant, "Update");
        }

        private static void Appeler(MonoBehaviour composant, string methode)
        {
            MethodInfo message = composant.GetType().GetMethod(methode, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (message != null)
                message.Invoke(composant, null);
        }
    }

    public static class Time
    {
        public static float time { get; private set; }

        /// <summary>The host moves the clock on.</summary>
        public static void Advance(float secondes)
        {
            time += secondes;
        }
    }
}
