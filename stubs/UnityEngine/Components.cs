// Stand-in for the Unity engine's assets, built-in components and services (Sprite, AudioClip, AudioSource,
// Animator, Rigidbody, colliders, Collision, Time, PlayerPrefs, Application, Debug and the attributes):
// the members that the scripts in src/ and the example host use. What the game plays is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public AudioClip clip;

        public void Play()
        {
            // Printed instead of played. Unlike Unity, nothing is heard.
            Debug.Log("[audio] " + gameObject.name + " plays " + clip?.name + " at volume " + volume);
        }

        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("[audio] " + gameObject.name + " plays one shot " + clip?.name + " at volume " + volume);
        }
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            flags[name] = value;
        }
    }

    public class Rigidbody : Component
    {
    }

    public class Collider : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class CapsuleCollider : Collider
    {
    }

    public class SphereCollider : Collider
    {
    }

    public class Collision
    {
        internal Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    public static class Time
    {
        /// <summary>The frame's length times timeScale.</summary>
        public static float deltaTime;
        public static float timeScale = 1;
        public static float time;
    }

    /// <summary>Kept in a small text file of key=value lines, written on every change.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string path;

        /// <summary>For the host: the file that keeps the values between starts.</summary>
        public static void Open(string file)
        {
            path = file;
            values.Clear();
            foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
            {
                int i = line.IndexOf('=');
                if (i > 0)
                {
                    values[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        static void Set(string key, string value)
        {
            values[key] = value;
            if (path != null)
            {
                // The whole file is rewritten on every set. Unity instead writes to disk on
                // PlayerPrefs.Save or when the application quits.
                File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
            }
        }
    }

    public static class Application
    {
        /// <summary>The build index of the loaded scene.</summary>
        public static int loadedLevel;

        public static void OpenURL(string url)
        {
            // Printed only. Unity would open the address.
            Debug.Log("[url] " + url);
        }

        public static void Quit()
        {
            Debug.Log("[app] the game quits");
            // Only sets the flag that the host's loop checks. Unity would close the player.
            Engine.quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("[error] " + message);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    /// <summary>AddComponent adds the required component first when the object lacks it.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }
}
