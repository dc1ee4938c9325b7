/*
 * Every frame, writes one high-score entry into this object's Text. The parent's name ("5x5",
 * "5x6", "6x6" or "7x7") picks the score array, and this object's own name, parsed as an integer,
 * gives a 1-based rank.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class load_highscore : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.parent.name == "5x5") {
			// A null or empty entry is shown as "0". For example, an object named "3" under a
			// parent named "6x6" reads high_scores_scene_6x6[2]. The name must parse as an integer
			// from 1 up to the array's length, or the lookup throws.
			if (write_load.high_scores_scene_5x5[int.Parse(name)-1] != null && write_load.high_scores_scene_5x5[int.Parse(name)-1]!=string.Empty) {
				
				gameObject.GetComponent<Text> ().text = write_load.high_scores_scene_5x5[int.Parse(name)-1].ToString ();
				
			}
			else{
				gameObject.GetComponent<Text> ().text = "0";
			}
		} 
		if (transform.parent.name == "5x6") {
			if (write_load.high_scores_scene_5x6[int.Parse(name)-1] != null && write_load.high_scores_scene_5x6[int.Parse(name)-1]!=string.Empty) {
				
				gameObject.GetComponent<Text> ().text = write_load.high_scores_scene_5x6[int.Parse(name)-1].ToString ();
				
			}
			else{
				gameObject.GetComponent<Text> ().text = "0";
			}
		}
		if (transform.parent.name == "6x6") {
			if (write_load.high_scores_scene_6x6[int.Parse(name)-1] != null && write_load.high_scores_scene_6x6[int.Parse(name)-1]!=string.Empty) {
				
				gameObject.GetComponent<Text> ().text = write_load.high_scores_scene_6x6[int.Parse(name)-1].ToString ();
				
			}
			else{
				gameObject.GetComponent<Text> ().text = "0";
			}
		}
		if (transform.parent.name == "7x7") {
			if (write_load.high_scores_scene_7x7[int.Parse(name)-1] != null && write_load.high_scores_scene_7x7[int.Parse(name)-1]!=string.Empty) {
				
				gameObject.GetComponent<Text> ().text = write_load.high_scores_scene_7x7[int.Parse(name)-1].ToString ();
				
			}
			else{
				gameObject.GetComponent<Text> ().text = "0";
			}
		}
	
	}
}
