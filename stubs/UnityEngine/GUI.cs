// Stands in for the Unity engine's immediate-mode GUI on a 960 x 640 screen. Nothing is drawn:
// each button and texture of a frame is noted in Engine.Drawn, in screen pixels.
namespace UnityEngine
{
    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static GUISkin skin;

        /// <summary>
        /// True in the frame of a click that falls inside the rect, as matrix places it.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            var onScreen = matrix.Place(position);
            var background = style.normal.background;
            Engine.Drawn.Add("button " + onScreen + " " + style.name + " " + (background ? background.name : "-"));
            return Input.clicked && onScreen.Contains(Input.mousePosition);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Engine.Drawn.Add("texture " + matrix.Place(position) + " " + image.name);
        }
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public class GUIStyle
    {
        public string name;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector3 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + width + " x " + height + ")";
        }
    }

    /// <summary>
    /// Only moves and scales: the scripts turn nothing.
    /// </summary>
    public struct Matrix4x4
    {
        Vector3 position, scale;

        internal static Matrix4x4 identity = TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

        public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale)
        {
            return new Matrix4x4 { position = position, scale = scale };
        }

        internal Rect Place(Rect rect)
        {
            return new Rect(rect.x * scale.x + position.x, rect.y * scale.y + position.y, rect.width * scale.x, rect.height * scale.y);
        }
    }

    public struct Vector3
    {
        public static Vector3 zero = new Vector3(0, 0, 0);
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity = new Quaternion();
    }

    public static class Screen
    {
        public static int width = 960;
        public static int height = 640;
    }
}
