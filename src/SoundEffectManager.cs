using UnityEngine;

/// <summary>
/// Plays the goal and blast effects on its AudioSource while sound is on.
/// </summary>
public class SoundEffectManager : MonoBehaviour
{
	public static SoundEffectManager instance;
	public AudioClip goalSound;
	public AudioClip blastSound;

	void Awake()
	{
		instance = this;
	}

	public void playGoalSound()
	{
		play(goalSound);
	}

	public void playBlastSound()
	{
		play(blastSound);
	}

	void play(AudioClip clip)
	{
		if (ControllerScript.isSoundOn())
		{
			GetComponent<AudioSource>().PlayOneShot(clip);
		}
	}
}
