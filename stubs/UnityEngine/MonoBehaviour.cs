// Stand-in for the Unity engine (UnityEngine): MonoBehaviour with coroutines and Invoke, the
// yield instructions, Time, Debug and Application. Not Unity's code; see README.md.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
    /// <summary>
    /// Imitates MonoBehaviour's coroutine and Invoke entry points, which hand scheduling to
    /// UnityHost, plus Time, Debug, Application and Screen. Time advances a fixed 0.02 seconds per
    /// frame.
    /// </summary>
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction {
        internal IEnumerator routine;
        internal float resumeAt;
        internal int resumeFrame;
        internal bool done;
        internal Coroutine waitingFor;
    }

    public class MonoBehaviour : Behaviour {
        [NonSerialized] internal bool awoken, started;
        [NonSerialized] internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        [NonSerialized] internal readonly List<UnityHost.PendingInvoke> invokes = new List<UnityHost.PendingInvoke>();

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine) {
            if (!gameObject.activeInHierarchy)
                throw new UnityException("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
            var co = new Coroutine { routine = routine };
            coroutines.Add(co);
            UnityHost.Advance(this, co);
            return co;
        }
        public Coroutine StartCoroutine(string methodName) {
            return StartCoroutine((IEnumerator)UnityHost.Call(this, methodName, true));
        }
        public void StopCoroutine(Coroutine co) { if (co != null) { co.done = true; coroutines.Remove(co); } }
        public void StopCoroutine(IEnumerator routine) { coroutines.RemoveAll(c => { if (c.routine == routine) c.done = true; return c.done; }); }
        public void StopAllCoroutines() { foreach (var c in coroutines) c.done = true; coroutines.Clear(); }

        public void Invoke(string methodName, float time) { UnityHost.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { UnityHost.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { invokes.Clear(); }
        public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.method == methodName); }
        public bool IsInvoking(string methodName) { return invokes.Exists(i => i.method == methodName); }
    }

    public static class Time {
        public const float FrameLength = 0.02f;
        public static float deltaTime { get { return FrameLength; } }
        public static float time { get { return (float)(frameCount * (double)FrameLength); } }
        public static float timeSinceLevelLoad { get { return time; } }
        /// <summary>
        /// Counts frames, not wall-clock time as in Unity.
        /// </summary>
        public static float realtimeSinceStartup { get { return time; } }
        /// <summary>
        /// Nothing here reads timeScale. deltaTime and time stay frame-based, unlike Unity, where
        /// timeScale scales them.
        /// </summary>
        public static float timeScale = 1f;
        public static int frameCount { get; internal set; }
    }

    public static class Debug {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void LogException(Exception e) { Console.Error.WriteLine(e); }
    }

    public static class Application {
        public static void Quit() { UnityHost.QuitRequested = true; }
        public static bool isPlaying { get { return true; } }
        public static string persistentDataPath { get { return "."; } }
    }

    public static class Screen {
        public static int width { get { return UnityHost.ScreenWidth; } }
        public static int height { get { return UnityHost.ScreenHeight; } }
    }
}
