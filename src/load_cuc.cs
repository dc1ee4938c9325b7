using UnityEngine;

public class load_cuc : MonoBehaviour {
	public static int count;
	public int phantu;
	public bool kt;
	// Use this for initialization
	void Start () {
		// Cycles phantu through 1, 2, 3 across new pieces: the fourth piece wraps the shared count
		// back to 1.
		if (count > 2) {
			count = 0;
		}

		count++;
		phantu = count;
	
	}
	void xoa(){
		Destroy (gameObject);
	}
	void chaynhac(){
		GameObject.Find ("ground" + phantu.ToString ()).GetComponent<AudioSource> ().Play ();
	}

	// Update is called once per frame
	void Update () {
		if (kt) {
			kt = false;
			// Plays the ground sound at 2 seconds, then destroys the piece at 3, so the sound
			// plays before removal.
			Invoke ("xoa", 3);
			Invoke ("chaynhac", 2);
		}


	
	}

}
