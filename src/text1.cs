using UnityEngine;
using UnityEngine.UI;

public class text1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The level is read once at Start, so the label does not follow later changes.
		this.gameObject.GetComponent<Text>().text="Level "+click_level.level;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
