// Stand-in for Unity's UI (UnityEngine.UI) and scene loading (UnityEngine.SceneManagement): the
// image and text that the scripts set, and a scene request that the example host carries out.
using System;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text;
        public Color color;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene last asked for; the host loads it once the command that asked is done.
        public static string requested;

        public static void LoadScene(string sceneName)
        {
            Console.WriteLine("[scene] " + sceneName);
            requested = sceneName;
        }
    }
}

// Namespaces that the scripts only name in a using directive.
namespace UnityEngine.Purchasing { }
namespace Stores { }
namespace GoogleMobileAds.Api { }
namespace GooglePlayGames.BasicApi { }
