// A stand-in for the Unity engine's UI, not the UI itself: nothing is drawn, the start prints what the scripts set.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Toggle : Component
    {
        public bool isOn;
    }

    public class Dropdown : Component
    {
        public readonly List<string> options = new List<string>();
        public int value;
        public string caption = "";

        public void ClearOptions() => options.Clear();

        public void AddOptions(List<string> options) => this.options.AddRange(options);

        /// <summary>
        /// The shown caption becomes the option at value.
        /// </summary>
        public void RefreshShownValue() => caption = options[value];
    }
}
