using UnityEngine;

/// <summary>
/// The one sound player of the game, kept across scenes: effects go through its effects source, the
/// main score through its music source.
/// </summary>
public class SoundManager : MonoBehaviour {

	public AudioSource effectsSource;
	public AudioSource musicSource;
	public AudioClip cheerClip;

	static SoundManager instance;

	void Awake () {
		if (instance) {
			Destroy (gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad (gameObject);
		musicSource.Play ();
	}

	static void PlayEffect (AudioClip clip)
	{
		if (instance && clip != null) {
			instance.effectsSource.PlayOneShot (clip);
		}
	}

	public static void PlayBatHit (AudioClip clip) { PlayEffect (clip); }
	public static void PlayExtraHit (AudioClip clip) { PlayEffect (clip); }
	public static void PlayExtraHitSupport (AudioClip clip) { PlayEffect (clip); }
	public static void PlayFielderSound (AudioClip clip) { PlayEffect (clip); }
	public static void PlayStumpHit (AudioClip clip) { PlayEffect (clip); }

	public static void PlayCheer ()
	{
		if (instance) {
			PlayEffect (instance.cheerClip);
		}
	}

	public static void StopMainScore ()
	{
		if (instance) {
			instance.musicSource.Stop ();
		}
	}
}
