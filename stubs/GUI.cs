// Stand-in for the Unity engine's immediate-mode GUI and input (UnityEngine.GUI, GUISkin, GUIStyle,
// GUITexture, Texture, Screen, Input, Touch): nothing is drawn; each call is recorded for the frame,
// and a click or touches handed in by the start are what the scripts read.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor
	{
		MiddleLeft,
		MiddleCenter,
		MiddleRight
	}

	public class GUIStyle
	{
		public string name;

		public int fontSize;

		public TextAnchor alignment;

		public Vector2 contentOffset;
	}

	public class GUISkin
	{
		public GUIStyle box = new GUIStyle { name = "box" };

		public GUIStyle label = new GUIStyle { name = "label" };

		public GUIStyle button = new GUIStyle { name = "button" };
	}

	/// <summary>
	/// One GUI call of the frame; Style holds the style's or the texture's name.
	/// </summary>
	public record GUICall(string Kind, Rect Rect, string Text, string Style)
	{
		public override string ToString()
		{
			return Kind + " " + Rect + " \"" + Text + "\" " + Style;
		}
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();

		public static readonly List<GUICall> Calls = new List<GUICall>();

		/// <summary>
		/// A point in GUI coordinates that the next frame's first button holding it takes.
		/// </summary>
		public static Vector2? Click;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Calls.Add(new GUICall("Button", position, text, style.name));
			if (Click.HasValue && position.Contains(Click.Value))
			{
				Click = null;
				return true;
			}
			return false;
		}

		public static void Box(Rect position, string text)
		{
			Calls.Add(new GUICall("Box", position, text, skin.box.name));
		}

		public static void Label(Rect position, string text)
		{
			Calls.Add(new GUICall("Label", position, text, skin.label.name));
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Calls.Add(new GUICall("DrawTexture", position, "", image.name));
		}
	}

	public class Texture : Object
	{
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
	}

	public static class Screen
	{
		public static int width = 1280;

		public static int height = 720;
	}

	public enum TouchPhase
	{
		Began,
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase;

		public Vector2 position;
	}

	public static class Input
	{
		public static float Horizontal;

		public static float Vertical;

		public static Touch[] touches = new Touch[0];

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static float GetAxisRaw(string axisName)
		{
			return axisName == "Horizontal" ? Horizontal : axisName == "Vertical" ? Vertical : 0f;
		}
	}
}
