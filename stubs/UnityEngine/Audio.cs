// A stand-in for the Unity engine, not Unity: audio. No sound is played; each clip started prints
// one line, "sound <clip name>".
using System;

namespace UnityEngine
{
	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Behaviour
	{
		public bool loop;
		public AudioClip clip;

		public void Play ()
		{
			PlayOneShot (clip);
		}

		public void Stop ()
		{
		}

		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine ("sound " + clip.name);
		}
	}
}
