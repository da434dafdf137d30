// Plain stand-in for the Unity engine (see Vectors.cs): the two user-interface components the
// viewer scripts fill, and the event-system namespace they name. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        /// <summary>
        /// 0 to 1, the filled share of the image.
        /// </summary>
        public float fillAmount = 1;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Holds the namespace that the scripts name in a using line; nothing in it is used.
    /// </summary>
    public class EventSystem
    {
    }
}
