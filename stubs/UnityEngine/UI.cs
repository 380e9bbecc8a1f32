// Stand-in for Unity's UI (UnityEngine.UI): only what the game, the start and the tests call.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = string.Empty;
        /// <summary>
        /// Starts at the type's default, not white as in Unity's Graphic.
        /// </summary>
        public Color color;
    }

    public class Button : MonoBehaviour
    {
    }
}
