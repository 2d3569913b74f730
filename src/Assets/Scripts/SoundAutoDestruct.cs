/*
 * Polls the attached AudioSource every half second after enabling and destroys its GameObject once
 * playback has stopped.
 */
using UnityEngine;
using System.Collections;

public class SoundAutoDestruct : MonoBehaviour
{
	AudioSource sound;

	void OnEnable()
	{
		sound = GetComponent<AudioSource>();
		StartCoroutine("CheckIfAlive");
	}


	IEnumerator CheckIfAlive()
	{
		while(true)
		{
			yield return new WaitForSeconds(0.5f);
			if(!sound.isPlaying)
			{
				sound.Stop();
				Destroy(gameObject);
			}
		}
	}
}
