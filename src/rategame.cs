using UnityEngine;
using System.Collections;

public class rategame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		            
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	IEnumerator chemtre(){
		iTween.ScaleFrom (this.gameObject, new Vector3 (0.5f, 0.5f, 0), 0.2f);
		// The wait matches the 0.2 s press animation before the store page opens and leaves the
		// app.
		yield return new WaitForSeconds (0.2f);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.ScissorsButtonCutter"); 
	}
	void OnMouseDown(){
		StartCoroutine (chemtre ());
	}
}
