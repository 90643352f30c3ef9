// Stand-in for the Unity engine (Unity is not on these machines): the player loop that the host
// drives (level loads, frames, lifecycle messages, triggers, sound) and the keyboard.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { Space }

    /// <summary>The host says which keys are held, by the names the scripts ask for.</summary>
    public static class Input
    {
        public static readonly HashSet<string> held = new HashSet<string>();

        public static bool GetKey(string name)
        {
            return held.Contains(name);
        }

        public static bool GetKey(KeyCode key)
        {
            return GetKey(key.ToString().ToLower());
        }
    }

    public static class Application
    {
        /// <summary>What builds each level's objects, by index; the host registers them.</summary>
        public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
        private static int levelToLoad = -1;
        private static List<(Collider2D, Collider2D)> touching = new List<(Collider2D, Collider2D)>();

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            levelToLoad = index;
        }

        /// <summary>Starts the game afresh, with nothing kept, at the given level.</summary>
        public static void Boot(int index)
        {
            GameObject.loaded.Clear();
            touching.Clear();
            Input.held.Clear();
            AudioSource.heard.Clear();
            AudioSource.playedThisFrame.Clear();
            levelToLoad = -1;
            Load(index);
        }

        /// <summary>
        /// One frame: Start where due, trigger enters, Update on enabled scripts, then the sounds
        /// heard and a level load that was asked for.
        /// </summary>
        public static void Frame()
        {
            foreach (MonoBehaviour script in All<MonoBehaviour>())
                if (script.enabled && !script.started)
                {
                    script.started = true;
                    Send(script, "Start");
                }
            Triggers();
            foreach (MonoBehaviour script in All<MonoBehaviour>())
                if (script.enabled && script.started)
                    Send(script, "Update");
            foreach (AudioSource source in AudioSource.playedThisFrame)
                if (source.isPlaying)
                    AudioSource.heard.Add(source.name + " " + source.clip.name);
            AudioSource.playedThisFrame.Clear();
            if (levelToLoad >= 0)
            {
                int index = levelToLoad;
                levelToLoad = -1;
                Load(index);
            }
        }

        /// <summary>
        /// Destroys all but the kept objects, builds the level, sends Awake to its new scripts and
        /// then OnLevelWasLoaded to all.
        /// </summary>
        private static void Load(int index)
        {
            GameObject.loaded.RemoveAll(gameObject => !gameObject.kept);
            int firstNew = GameObject.loaded.Count;
            levels[index]();
            foreach (GameObject gameObject in GameObject.loaded.GetRange(firstNew, GameObject.loaded.Count - firstNew))
                SendToScripts(gameObject, "Awake");
            foreach (MonoBehaviour script in All<MonoBehaviour>())
                Send(script, "OnLevelWasLoaded", index);
        }

        /// <summary>
        /// Sends OnTriggerEnter2D for each pair of boxes that starts to overlap, first to the side
        /// of the collider made first: the scripts of its object, then of its parent (which holds
        /// the Rigidbody2D), as the engine sends it to disabled scripts too.
        /// </summary>
        private static void Triggers()
        {
            List<Collider2D> colliders = All<Collider2D>();
            List<(Collider2D, Collider2D)> now = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (Overlap(colliders[i], colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            foreach ((Collider2D, Collider2D) pair in now)
                if (!touching.Contains(pair))
                {
                    Enter(pair.Item1, pair.Item2);
                    Enter(pair.Item2, pair.Item1);
                }
            touching = now;
        }

        private static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector3 distance = a.transform.position - b.transform.position;
            return Math.Abs(distance.x) * 2 < a.size.x + b.size.x && Math.Abs(distance.y) * 2 < a.size.y + b.size.y;
        }

        private static void Enter(Collider2D collider, Collider2D other)
        {
            SendToScripts(collider.gameObject, "OnTriggerEnter2D", other);
            if (collider.transform.parent != null)
                SendToScripts(collider.transform.parent.gameObject, "OnTriggerEnter2D", other);
        }

        private static void SendToScripts(GameObject gameObject, string message, params object[] args)
        {
            foreach (Component component in gameObject.components)
                if (component is MonoBehaviour script)
                    Send(script, message, args);
        }

        private static List<T> All<T>()
        {
            List<T> all = new List<T>();
            foreach (GameObject gameObject in GameObject.loaded)
                foreach (Component component in gameObject.components)
                    if (component is T found)
                        all.Add(found);
            return all;
        }

        /// <summary>Calls the script's own method of that name, if it has one; an exception is printed and play goes on.</summary>
        private static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return;
            try
            {
                method.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("error " + script.GetType().Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }
}
