// A stand-in for the Unity engine, written from the scripts' calls: immediate-mode drawing and
// buttons, and the blank placeholders for textures and styles.
namespace UnityEngine
{
    public struct Rect
    {
        public float x;

        public float y;

        public float width;

        public float height;

        public Rect(float x, float y, float width, float height) {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class Texture : Object
    {
    }

    public class GUIStyle
    {
        public string name;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture image) {
            Engine.drawn.Add((image.name, position));
        }

        /// <summary>
        /// True once, when the host's click lies inside the rect.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style) {
            Engine.drawn.Add((style.name, position));
            if (Engine.click is (float x, float y) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height) {
                Engine.click = null;
                return true;
            }
            return false;
        }
    }
}
