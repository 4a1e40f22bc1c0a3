// A stand-in for Unity's UI and SceneManagement: only the members that the scripts and examples/Play call.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { set => Console.WriteLine($"{gameObject.name}: {value}"); }
    }

    public class Slider : Component
    {
        public float value { set => Console.WriteLine($"{gameObject.name}: {value}"); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static List<GameObject> objects = new();
        public static int? next;
        public static AsyncOperation loading;
        public static void LoadScene(int sceneBuildIndex) => next = sceneBuildIndex;

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            next = sceneBuildIndex;
            // Progress and isDone never change on their own here; Unity updates them itself.
            return loading = new AsyncOperation();
        }
    }
}
