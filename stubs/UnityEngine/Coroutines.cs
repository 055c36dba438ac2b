// Stand-in for Unity's coroutines, WaitForSeconds and the WWW download (a real HTTP GET, finished
// before the constructor returns, so runs are repeatable).
using System;
using System.Collections;
using System.Net.Http;

namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine
    {
        readonly IEnumerator routine;
        object waitingFor;
        static long yields;
        internal double resumeAt;
        internal long yieldOrder;
        long yieldFrame;
        internal bool stopped;

        internal Coroutine(IEnumerator routine) { this.routine = routine; }

        internal bool Due
        {
            get
            {
                if (waitingFor is WWW www) return www.isDone;
                return World.frame > yieldFrame && World.time >= resumeAt - 1e-6;
            }
        }

        /// <summary>Runs the routine to its next yield; ends it when the routine ends.</summary>
        internal void Step(MonoBehaviour owner)
        {
            if (!routine.MoveNext()) { stopped = true; owner.coroutines.Remove(this); return; }
            waitingFor = routine.Current;
            yieldFrame = World.frame;
            yieldOrder = ++yields;
            resumeAt = World.time + (waitingFor is WaitForSeconds w ? w.seconds : 0f);
        }
    }

    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        public bool isDone { get; private set; }
        public string error { get; private set; }
        public string text { get; private set; } = "";

        public WWW(string url)
        {
            try
            {
                HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult();
                text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            isDone = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Destroys every root object not kept by DontDestroyOnLoad; the host then builds the new scene.</summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject root in World.roots.ToArray())
                if (!World.kept.Contains(root)) Object.Destroy(root);
            // The active scene's name changes at once here; Unity finishes LoadScene in the next
            // frame, and GetActiveScene gives the old scene until then.
            World.sceneName = sceneName;
        }

        public static Scene GetActiveScene() { return new Scene { name = World.sceneName }; }
    }
}

namespace UnityEngine.UI { }
