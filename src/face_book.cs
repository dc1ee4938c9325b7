using UnityEngine;
using System.Collections;

public class face_book : MonoBehaviour {

	// Use this for initialization
	void Start () {
		}
		
		// Update is called once per frame
	void Update () {
		}

	IEnumerator chemtre()
	{
		iTween.ScaleFrom (this.gameObject,new Vector3(0.5f,0.5f,0),0.2f);
		// The wait matches the 0.2 s press-scale so the animation plays before the browser opens.
		yield return new WaitForSeconds(.2f);
		Application.OpenURL ("https://www.facebook.com/examplestudio/?fref=ts");
	}
	void OnMouseDown()
	{
		StartCoroutine (chemtre());
	}
}
