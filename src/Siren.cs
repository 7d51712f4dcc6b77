using UnityEngine;

/// <summary>
/// The vehicle's siren: its looping sound on the AudioSource beside it.
/// </summary>
public class Siren : MonoBehaviour {
	
	public void Play () {
		audio.Play();
	}
	
	public void Stop () {
		audio.Stop();
	}
}
