using UnityEngine;

/// <summary>
/// Swaps in the tutorial completion image only during the tutorial run of level 1 in level5x5.
/// </summary>
public class complete : MonoBehaviour {

	public	Sprite img_help_complete;
	// Use this for initialization
	void Start () {
		if (Application.loadedLevelName == "level5x5" && click_icon.kt_help == true && click_level.level == 1) {
			this.gameObject.GetComponent<SpriteRenderer>().sprite = img_help_complete;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
