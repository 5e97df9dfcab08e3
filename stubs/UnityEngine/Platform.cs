// A stand-in for the Unity engine, not the engine itself: stored prefs, the application, the display,
// quality, the cursor and the keyboard, with only the members that the scripts in src/ call and the start reads.
namespace UnityEngine
{
    /// <summary>
    /// Kept in a plain text file, a "key=value" line each, so what is stored is there when the program starts again.
    /// </summary>
    public static class PlayerPrefs
    {
        public const string file = "playerprefs.txt";

        static Dictionary<string, int> Read() => File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        /// <summary>
        /// 0 for a key never set.
        /// </summary>
        public static int GetInt(string key) => Read().GetValueOrDefault(key);

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    /// <summary>
    /// There is no browser here: the address is kept for the start to print. Quit does not end the process;
    /// the start ends its run.
    /// </summary>
    public static class Application
    {
        public static string openedURL;
        public static bool quit;

        public static void OpenURL(string url) => openedURL = url;

        public static void Quit() => quit = true;
    }

    public struct Resolution
    {
        public int width;
        public int height;
    }

    /// <summary>
    /// The display is a device: a plain fixed list of modes, 1920 x 1080 twice as at two refresh rates.
    /// </summary>
    public static class Screen
    {
        public static bool fullScreen = true;
        public static readonly Resolution[] resolutions =
        {
            new Resolution { width = 1280, height = 720 },
            new Resolution { width = 1920, height = 1080 },
            new Resolution { width = 1920, height = 1080 },
            new Resolution { width = 2560, height = 1440 },
        };
        public static Resolution currentResolution = resolutions[1];

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            currentResolution = new Resolution { width = width, height = height };
            fullScreen = fullscreen;
        }
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index) => level = index;

        public static int GetQualityLevel() => level;
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState;
    }

    public enum KeyCode { G }

    public static class Input
    {
        /// <summary>
        /// True only in the frame in which the key went down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
    }
}
