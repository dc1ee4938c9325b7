/*
 * Every frame, assigns main_music to this object's AudioSource in the "intro" scene and bg_music
 * in any other scene. It then starts playback whenever the source is not playing, so the chosen
 * clip keeps repeating.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class load_nhacnen : MonoBehaviour {
	public AudioClip main_music, bg_music;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (Application.loadedLevelName == "intro") {
			gameObject.GetComponent<AudioSource> ().clip = main_music;


			if (!gameObject.GetComponent<AudioSource> ().isPlaying) {
				gameObject.GetComponent<AudioSource> ().Play ();
			}
		} else {
			gameObject.GetComponent<AudioSource> ().clip = bg_music;

			if (!gameObject.GetComponent<AudioSource> ().isPlaying) {

				gameObject.GetComponent<AudioSource> ().Play ();
			}
		}

	}

}
