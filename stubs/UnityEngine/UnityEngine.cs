// A plain stand-in for the Unity engine, not Unity itself: only the members that the scripts in
// src/ call, plus what the frame loop and the console host need. It renders nothing and plays no
// sound; clips are names only (blank placeholders for missing art), and the speaker prints.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
        }

        public bool activeSelf { get; private set; }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// As a scene's loading does for a serialized field, each public List field of the new
        /// component starts as an empty list.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>))
                    field.SetValue(component, Activator.CreateInstance(field.FieldType));
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        internal IEnumerable<Component> Components => components;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        bool started;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        /// <summary>
        /// Runs one frame over the scene's objects: sets Time.deltaTime and whether Fire1 went
        /// down in this frame, calls Start once on each behaviour not yet started, then Update on
        /// each, by reflection as Unity calls its messages.
        /// </summary>
        public static void RunFrame(IEnumerable<GameObject> scene, float deltaTime, bool fire1Down)
        {
            Time.deltaTime = deltaTime;
            Input.fire1Down = fire1Down;
            List<MonoBehaviour> behaviours = scene.SelectMany(o => o.Components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.SendMessage("Start");
            }
            foreach (MonoBehaviour behaviour in behaviours)
                behaviour.SendMessage("Update");
        }

        void SendMessage(string message)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                ?.Invoke(this, null);
        }
    }

    /// <summary>Keeps the state it was last told to play, so the screen can show it.</summary>
    public class Animator : Component
    {
        public string state { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    public class AnimationClip : Object
    {
    }

    public class AudioClip : Object
    {
    }

    /// <summary>The speaker's stand-in: a sound is a printed line.</summary>
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound: " + clip.name);
        }
    }

    public struct Color
    {
        public float r, g, b;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }
    }

    public static class Input
    {
        internal static bool fire1Down;

        public static bool GetButtonDown(string buttonName)
        {
            return buttonName == "Fire1" && fire1Down;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Mathf
    {
        public static float Round(float f)
        {
            return MathF.Round(f);
        }
    }

    public static class Random
    {
        /// <summary>The upper bound is excluded, as in Unity's integer Range.</summary>
        public static int Range(int minInclusive, int maxExclusive)
        {
            return System.Random.Shared.Next(minInclusive, maxExclusive);
        }
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; }
        public Color color { get; set; }
    }
}
