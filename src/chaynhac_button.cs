/*
 * Plays the AudioSource on the object named nhacnut when clicked.
 */
using UnityEngine;
public class chaynhac_button : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnMouseDown()
	{
		GameObject.Find("nhacnut").GetComponent<AudioSource>().Play();
	}
}
