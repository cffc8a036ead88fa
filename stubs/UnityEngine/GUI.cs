// Stand-in for the Unity engine's immediate-mode GUI: a button is a hit test of this frame's
// press, and a drawn texture is kept for the frame so that the host can show it.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode
	{
		StretchToFill
	}

	public class GUIStyle
	{
		public static GUIStyle none { get; } = new GUIStyle();
	}

	public static class GUI
	{
		/// <summary>The host's part: what OnGUI drew this frame.</summary>
		public static readonly List<(Rect position, Texture image)> drawn = new List<(Rect, Texture)>();

		/// <summary>True when the mouse went down this frame inside the rect (GUI y counts from the top).</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Input.GetMouseButtonDown(0) && x >= position.x && x < position.x + position.width
				&& y >= position.y && y < position.y + position.height;
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			drawn.Add((position, image));
		}
	}
}
