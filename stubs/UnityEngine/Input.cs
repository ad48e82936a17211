// Stand-in for the Unity engine: input and camera. The host sets the input state for each frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        A,
        D,
        S,
        W
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Ended
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        // Set by the host for each frame; only the left mouse button, 0, is tracked.
        public static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        public static bool mouseHeld;
        public static bool mouseDown;
        public static bool mouseUp;
        public static Vector3 mousePosition;
        public static Touch[] touches = new Touch[0];

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetKey(KeyCode key)
        {
            return keysHeld.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && mouseHeld;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouseUp;
        }
    }

    /// <summary>
    /// The plainest camera: one world unit per screen pixel, with the origins together.
    /// </summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }
}
