// Stand-in for Unity's Input, Application, Cursor, AudioClip, AudioSource and Debug. Their state is public,
// so the stand-in player (stubs/Player) sets what the user does and reads what the program asks for.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, Insert, Delete }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        //Set by the player for one frame.
        public static bool mouseDown, mouseUp;
        public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;

        public static int touchCount { get { return touches.Length; } }

        public static Touch GetTouch(int index) { return touches[index]; }
        /// <summary>
        /// Only button 0 can be down here; Unity also reports the other mouse buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
    }

    public static class Application
    {
        public static string dataPath;
        public static string persistentDataPath;
        //Read by the player.
        public static bool quit;
        public static List<string> openedURLs = new List<string>();

        /// <summary>
        /// This only sets quit for the player to read, whereas Unity's Quit ends the application.
        /// </summary>
        public static void Quit() { quit = true; }
        public static void OpenURL(string url) { openedURLs.Add(url); }
    }

    public enum CursorMode { Auto, ForceSoftware }

    public static class Cursor
    {
        public static Texture2D texture;

        /// <summary>
        /// This keeps just the texture; Unity also applies hotspot and cursorMode.
        /// </summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
        {
            Cursor.texture = texture;
        }
    }

    public class AudioClip : Object
    {
        public int channels, frequency;
        public float[] samples;

        public float length { get { return samples.Length / channels / (float)frequency; } }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, channels = channels, frequency = frequency, samples = new float[lengthSamples * channels] };
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            System.Array.Copy(data, 0, samples, offsetSamples, System.Math.Min(data.Length, samples.Length - offsetSamples));
            return true;
        }
    }

    public static class AudioSource
    {
        //Read by the player.
        public static List<AudioClip> played = new List<AudioClip>();

        /// <summary>
        /// This only records the clip and ignores position; Unity plays it at that point.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { played.Add(clip); }
    }

    public static class Debug
    {
        //Unity's player writes it to its log; this one to standard error.
        public static void LogError(object message) { System.Console.Error.WriteLine(message); }
    }
}
