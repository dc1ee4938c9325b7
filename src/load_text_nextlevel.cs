using UnityEngine;
using UnityEngine.UI;
public class load_text_nextlevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// On level 1 with help on, the button returns instead of going to a next level.
		if (click_level.level == 1 && click_icon.kt_help) {
			gameObject.GetComponent<Text> ().text = "Return";
		} else
			gameObject.GetComponent<Text> ().text = "Next level";
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
