using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Kept empty; it adds nothing to the object it is attached to.
/// </summary>
public class load_option : MonoBehaviour {
	

	// Use this for initialization
	void Start () {

	
	}

	// Update is called once per frame
	void Update () {
	}
}
