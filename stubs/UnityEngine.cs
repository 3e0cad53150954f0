// A plain stand-in for the Unity engine, which does not run here: only the members that src/, the
// example and the tests call. There is no renderer: Animation and Animator print each call instead.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum WrapMode { Default, Once }

    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return null;
        }

        /// <summary>Calls the named method, private ones too, on each component that has one.</summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
                component.GetType()
                    .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(component, null);
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        // No child hierarchy here: the object itself is searched.
        public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class AnimationState
    {
        public int layer;
        public WrapMode wrapMode;
        public float speed = 1;
    }

    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();

        /// <summary>Adds a blank clip: the art is missing.</summary>
        public void AddClip(string name) => clips[name] = new AnimationState();

        public AnimationState this[string name] => clips[name];

        public void Play(string name) => Show("Play", name);

        public void CrossFade(string name) => Show("CrossFade", name);

        public void CrossFade(string name, float fadeLength) => Show("CrossFade fade " + fadeLength, name);

        public void Stop(string name) => Show("Stop", name);

        private void Show(string call, string name)
        {
            AnimationState state = clips[name];
            System.Console.WriteLine($"Animation.{call} {name} speed {state.speed} layer {state.layer} wrapMode {state.wrapMode}");
        }
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name) => System.Console.WriteLine("Animator.SetTrigger " + name);
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    /// <summary>Saved values by key, kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out object value) && value is int stored ? stored : defaultValue;

        public static void SetInt(string key, int value) => values[key] = value;

        public static float GetFloat(string key, float defaultValue) => values.TryGetValue(key, out object value) && value is float stored ? stored : defaultValue;

        public static void SetFloat(string key, float value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }
}
