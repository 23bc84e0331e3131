// Stand-in for the Unity engine's sound and animation (UnityEngine.AudioSource, AudioClip, Animation):
// nothing is heard or moved; what was played is kept so that a frame can show it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		/// <summary>
		/// Every clip's name in the order played; the start shows and clears it.
		/// </summary>
		public static readonly List<string> Played = new List<string>();

		public void PlayOneShot(AudioClip clip)
		{
			PlayOneShot(clip, 1f);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Played.Add(clip.name);
		}
	}

	public class Animation : Component
	{
		public string Playing;

		public void CrossFade(string animation)
		{
			Playing = animation;
		}

		public void CrossFade(string animation, float fadeLength)
		{
			Playing = animation;
		}
	}
}
