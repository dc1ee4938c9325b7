/*
 * Level buttons, each named by its level number: a click clears help mode, plays the click sound,
 * stores the number in the static level, pops the button, and after 0.5 s loads "level" plus
 * select_capdo.level_name. Update blocks clicks while the option panel is active.
 */
using UnityEngine;
using System.Collections;

public class click_level : MonoBehaviour {
	public static int level;
	public GameObject option;
	// Use this for initialization
	void Start () {
		
		}
		
		// Update is called once per frame
	void Update () {
		if (option.gameObject.activeSelf == true) {
			this.gameObject.GetComponent<Collider2D> ().enabled = false;
		} else {
			this.gameObject.GetComponent<Collider2D> ().enabled = true;
		}
	}

	IEnumerator lv()
	{
		iTween.ScaleFrom (this.gameObject, new Vector3 (0.5f, 0.5f, 0.5f),0.2f);
		yield return new WaitForSeconds (.5f);
		Application.LoadLevel ("level"+ select_capdo.level_name);
	}
	void OnMouseDown(){
		GameObject _gm = GameObject.Find ("_gm");
		_gm.GetComponent<GoogleAdmob> ().OnMouseUp ();
		click_icon.kt_help = false;
		GameObject nhac = GameObject.Find ("nhacnut");
		nhac.gameObject.GetComponent<AudioSource> ().Play();
		// int.Parse throws on a non-numeric name; "12" gives 12.
		level = int.Parse(this.name);
		StartCoroutine (lv());
	}
	void OnMouseUp(){
		GameObject _gm = GameObject.Find ("_gm");
		_gm.GetComponent<GoogleAdmob> ().OnMouseUp ();
	}
}
