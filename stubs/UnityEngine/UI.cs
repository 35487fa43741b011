// Stand-in for the Unity engine's UI components (UnityEngine.UI.Image and Text): the members the scripts use.
namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount = 1;
    }

    [RequireComponent(typeof(RectTransform))]
    public class Text : Behaviour
    {
        public string text;
    }
}
