/*
 * A scissors object that cuts a run of targets. On Start it takes a unique name "catN" from the
 * static counter, renames every target in cat_cuc to it, adds 100 to the static score and moves to
 * click_cuc.cuc_start. Each trigger from a same-named collider plays the cut animation; chamtre
 * then drops the piece and moves on, and after the last target the scissors return home and
 * destroy themselves.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class collider_keo : MonoBehaviour {

	public Vector3 toado_old;
	public	int dem;
	public GameObject cuc_roi;
	public	static	int obj_count;
	public	string obj_name;
	public List<GameObject> cat_cuc = new List<GameObject>{};
		 
	public static int score;

	void Start () {
		// Never reset here, so the third instance becomes "cat3".
		obj_count++;
		obj_name = "cat" + obj_count;
		foreach (GameObject i in cat_cuc) {
			i.name = obj_name;
		}
		toado_old = this.transform.position;

		iTween.MoveTo (this.gameObject,click_cuc.cuc_start.transform.position, 1f);
		score += 100;

		Load_Score.diem = score;


		GameObject.Find ("miengvai").transform.FindChild("mangcuc").gameObject.GetComponent<mang_ovuong>().kiemtra_quaban();


	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == obj_name) {
			this.gameObject.GetComponent<AudioSource>().Play();
			cuc_roi = other.gameObject;

			other.gameObject.GetComponent<Collider2D> ().enabled = false;
			this.GetComponent<Animator> ().Play("keocat");
			if (other.GetComponent<SpriteRenderer> ().sprite != null) {
				// A piece with a sprite waits 0.5 s before falling.
				StartCoroutine (chamtre (.5f));
			} else {
				StartCoroutine (chamtre (0f));
			}
		}
	}
	IEnumerator chamtre(float t)
	{
	
		yield return new WaitForSeconds (t);
		this.GetComponent<Animator> ().Play("dungyen");
		cuc_roi.GetComponent<Rigidbody2D> ().gravityScale = 1;
		cuc_roi.gameObject.GetComponent<Animator>().Play ("cuc_roi");
		

		cuc_roi.GetComponent<load_cuc>().kt = true;
		// With three targets, hits at dem 0 and 1 move on to cat_cuc[1] and [2], and the hit at
		// dem 2 equals Count-1, so the scissors go home.
		if (dem == cat_cuc.Count-1) {
			iTween.MoveTo (this.gameObject, toado_old, 1f);
			Invoke ("xoa", 1f);
			dem = 0;

		} else {
			dem++;
			iTween.MoveTo (this.gameObject, cat_cuc [dem].transform.position, 0.5f);
	
		}
	}


	void xoa()
	{
	
		Destroy(this.gameObject);


	}
}
