using UnityEngine;
using System.Collections;

public class hieuung_button : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	IEnumerator hieuung()
	{
		yield return new WaitForSeconds(.2f);
	}
	/// <summary>
	/// Gives a button the press-scale animation only; the hieuung coroutine is never started.
	/// </summary>
	void OnMouseDown()
	{
		iTween.ScaleFrom (this.gameObject,new Vector3(0.5f,0.5f,0),0.1f);

	}
	// Update is called once per frame
	void Update () {
	
	}
}
