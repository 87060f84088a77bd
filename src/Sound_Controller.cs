/*
 * Plays the assigned head-shot AudioSource, which must be set before the call.
 */
using UnityEngine;

public class Sound_Controller : MonoBehaviour {

	public AudioSource ref_headShoot_Audio;

	public void play_HeadShoot () => ref_headShoot_Audio.Play();
}
