// Stand-in for the Unity engine's UI and scene management: fields only, nothing is drawn or loaded.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public float fillAmount;
    }

    public class ScrollRect : Component
    {
        public enum MovementType
        {
            Unrestricted,
            Elastic
        }

        public MovementType movementType;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The build index last asked for, -1 before any; a host reads it, as no scene is loaded.
        /// </summary>
        public static int lastLoaded = -1;

        public static void LoadScene(int sceneBuildIndex)
        {
            lastLoaded = sceneBuildIndex;
            System.Console.WriteLine("LoadScene " + sceneBuildIndex);
        }
    }
}
