// Stand-in for Unity's UI module (UnityEngine.UI) and for the modules the scripts only import
// (SceneManagement, Events, EventSystems): plain components holding what the scripts set and read.
namespace UnityEngine.UI
{
    public class Graphic : Component
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text;
    }

    public class Image : Graphic
    {
        public float fillAmount = 1;
    }

    public class Button : Behaviour
    {
    }

    public class InputField : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
    }
}
