// Stands in for the Unity engine's UI components, not Unity's own code.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = string.Empty;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Button : Component
    {
    }

    public class Toggle : Component
    {
        public bool isOn;
    }
}
