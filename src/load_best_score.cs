/*
 * Fills this object's Text component once, at scene start, with entry 0 of the high-score array
 * that matches the loaded scene name. The four scene checks are independent, so in any scene other
 * than these four the text keeps whatever it already had.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class load_best_score : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (Application.loadedLevelName == "level5x5") {
			gameObject.GetComponent<Text> ().text = write_load.high_scores_scene_5x5[0].ToString ();
			
		} 
		if (Application.loadedLevelName == "level5x6") {
			gameObject.GetComponent<Text> ().text = write_load.high_scores_scene_5x6[0].ToString ();
		}
		if (Application.loadedLevelName == "level6x6") {
			gameObject.GetComponent<Text> ().text = write_load.high_scores_scene_6x6[0].ToString ();
		}
		if (Application.loadedLevelName == "level7x7") {
			gameObject.GetComponent<Text> ().text = write_load.high_scores_scene_7x7[0].ToString ();
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
