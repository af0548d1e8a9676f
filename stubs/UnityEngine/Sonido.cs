// Stand-in for the Unity engine (not Unity itself): sound is silent; isPlaying follows Play and Stop.
namespace UnityEngine
{
	public class AudioClip : Object {}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool isPlaying;
		public bool mute;
		public void Play() { isPlaying = true; }
		public void PlayDelayed(float retraso) { isPlaying = true; }
		public void PlayOneShot(AudioClip clip, float volumen) {}
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}
}
