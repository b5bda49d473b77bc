// A stand-in for Unity's engine (UnityEngine), not Unity's code: the immediate-mode GUI calls the
// game's scripts make. Nothing is drawn; Host records each call for the host to read.
namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft,
		UpperCenter
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();

		public GUIStyle(string styleName)
		{
		}
	}

	public static class GUI
	{
		public static Color color { get; set; } = Color.white;

		public static void Label(Rect position, string text, GUIStyle style) => Host.Draw("Label", text, position);

		public static void Box(Rect position, string text) => Host.Draw("Box", text, position);

		public static void Box(Rect position, string text, GUIStyle style) => Host.Draw("Box", text, position);

		public static bool Button(Rect position, string text) => Host.Button(text, position);

		public static bool Button(Rect position, string text, GUIStyle style) => Host.Button(text, position);

		public static bool Button(Rect position, Texture image, GUIStyle style) => Host.Button(image?.name, position);

		public static void DrawTexture(Rect position, Texture image) => Host.Draw("Texture", image?.name, position);
	}
}
