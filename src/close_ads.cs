using UnityEngine;

public class close_ads : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		// GameObject.Find only matches active objects, so the "www" panel must still be active
		// here.
		GameObject a=GameObject.Find("www");
		a.SetActive(false);
	}
}
