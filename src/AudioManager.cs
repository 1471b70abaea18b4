/*
 * Plays one of three star sounds through one AudioSource; Awake stores the newest instance in the
 * static field, so the last created wins.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public static AudioManager instance;

	public AudioSource audioSource;
	public AudioClip star1Clip;
	public AudioClip star2Clip;
	public AudioClip star3Clip;

	void Awake()
	{
		instance = this;
	}

	public void Star1Audio()
	{
		audioSource.PlayOneShot(star1Clip);
	}

	public void Star2Audio()
	{
		audioSource.PlayOneShot(star2Clip);
	}

	public void Star3Audio()
	{
		audioSource.PlayOneShot(star3Clip);
	}
}
