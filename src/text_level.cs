using UnityEngine;
using UnityEngine.UI;

public class text_level : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// On level 1 of the 5x5 scene with the help flag set, this shows a tutorial title instead
		// of a level number.
		if (UnityEngine.Application.loadedLevelName == "level5x5"&& click_icon.kt_help && click_level.level==1) {
			this.gameObject.GetComponent<Text> ().text = "How to play ";
				} else {
						this.gameObject.GetComponent<Text> ().text = "Level " + click_level.level; 
				}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
