using UnityEngine;

public class more : MonoBehaviour {
	public string URL;
	// Use this for initialization
	void Start () {
		// Start replaces any URL set in the Inspector, so that field has no effect.
		URL = "http://redirect.example/com.example.sweetcandy";		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		Application.OpenURL(URL+"&device=UNITY_ANDROID");
	}
}
