// Stand-in for the Unity engine's services (time, input, application, saved values, sound,
// animation, physics): not the engine, only what the game's scripts call, plus the host's side.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        /// <summary>Starts at 1 and survives scene loads.</summary>
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        /// <summary>The device's tilt; the host sets it.</summary>
        public static Vector3 acceleration { get; set; }
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        /// <summary>For the host: the key goes down in the next frame.</summary>
        public static void PressKey(KeyCode key) => pressed.Add(key);
        internal static void EndFrame() => pressed.Clear();
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }
        /// <summary>For the host: Quit was called.</summary>
        public static bool quitRequested { get; set; }

        /// <summary>Loads the scene of that build index at the start of the next frame.</summary>
        public static void LoadLevel(int index) => SceneManager.pending = index;

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            quitRequested = true;
        }

        public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL " + url);
    }

    /// <summary>Saved values, kept for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public class AudioClip : Object { }

    /// <summary>Plays nothing: there is no sound device here.</summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) { }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    /// <summary>Keeps the clip last played and when it started.</summary>
    public class Animation : Behaviour
    {
        string playing;
        float started;

        /// <summary>One clip plays at a time; a clip that was not playing starts from its beginning.</summary>
        public bool Play(string animation)
        {
            if (playing != animation)
                started = Time.time;
            playing = animation;
            return true;
        }

        public bool IsPlaying(string name) => playing == name;

        /// <summary>A clip's state; its time is how long it has played, 0 when it is not playing.</summary>
        public AnimationState this[string name] =>
            new AnimationState { time = playing == name ? Time.time - started : 0 };
    }

    public class AnimationState
    {
        public float time;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool isKinematic { get; set; }
    }

    public static class Debug
    {
        /// <summary>Draws nothing: there is no renderer here.</summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>A sphere of radius about its object.</summary>
    public class Collider : Component
    {
        public float radius = 0.5f;
        public bool isTrigger;

        internal bool Overlaps(Collider other) =>
            Vector3.Distance(transform.position, other.transform.position) < radius + other.radius;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        /// <summary>The nearest active non-trigger collider that the ray enters; one that holds the origin is skipped.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            direction.Normalize();
            foreach (var collider in SceneManager.Colliders())
            {
                var toCentre = collider.transform.position - origin;
                float along = Vector3.Dot(toCentre, direction);
                float missSquared = toCentre.sqrMagnitude - along * along;
                float radiusSquared = collider.radius * collider.radius;
                if (collider.isTrigger || toCentre.sqrMagnitude <= radiusSquared || along < 0 || missSquared > radiusSquared)
                    continue;
                float enter = along - (float)Math.Sqrt(radiusSquared - missSquared);
                if (enter < hitInfo.distance)
                    hitInfo = new RaycastHit { collider = collider, distance = enter };
            }
            return hitInfo.collider != null;
        }
    }
}
