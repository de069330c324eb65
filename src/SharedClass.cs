using UnityEngine;

namespace SharedClass1
{
	/// <summary>
	/// Shortcuts the scenes share: each one finds the named scene object and plays or stops its
	/// sound, particles or animator.
	/// </summary>
	public class SharedClass
	{
		public static void AudioPlay(string name)
		{
			GameObject.Find(name).GetComponent<AudioSource>().Play();
		}

		public static void AudioStop(string name)
		{
			GameObject.Find(name).GetComponent<AudioSource>().Stop();
		}

		public static void particles(string first, string second, string third)
		{
			GameObject.Find(first).GetComponent<ParticleSystem>().Play();
			GameObject.Find(second).GetComponent<ParticleSystem>().Play();
			GameObject.Find(third).GetComponent<ParticleSystem>().Play();
		}

		public static void PlayAnim(string name)
		{
			GameObject.Find(name).GetComponent<Animator>().enabled = true;
		}

		public static void StopAnim(string name)
		{
			GameObject.Find(name).GetComponent<Animator>().enabled = false;
		}
	}
}
