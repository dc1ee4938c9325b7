/*
 * Toggles the background music on the object named nhacnen when clicked. The static musicPause
 * flag sets whether that AudioSource is enabled, and Update copies the flag to the source each
 * frame and shows the matching on or off icon.
 */
using UnityEngine;
public class btn_music : MonoBehaviour
{
	/// <summary>
	/// True means the music plays; the flag is static, so every instance shares it.
	/// </summary>
	public static bool musicPause = true;
	public GameObject on;
	public GameObject off;
	public GameObject nn;

	private void Start()
	{
		this.nn = GameObject.Find("nhacnen");
		if (!btn_music.musicPause)
		{
			this.nn.GetComponent<AudioSource>().enabled = btn_music.musicPause;
			this.nn.GetComponent<AudioSource>().volume = 0f;
		}
	}

	private void Update()
	{
		if (!btn_music.musicPause)
		{
			this.nn.GetComponent<AudioSource>().enabled = btn_music.musicPause;
			this.off.gameObject.SetActive(true);
			this.on.gameObject.SetActive(false);
		}
		else
		{
			this.nn.GetComponent<AudioSource>().enabled = btn_music.musicPause;
			this.off.gameObject.SetActive(false);
			this.on.gameObject.SetActive(true);
		}
	}

	private void OnMouseDown()
	{
		btn_music.musicPause = !btn_music.musicPause;
		if (!btn_music.musicPause)
		{
			this.nn.GetComponent<AudioSource>().enabled = btn_music.musicPause;
		}
		else
		{
			this.nn.GetComponent<AudioSource>().enabled = btn_music.musicPause;
			// Volume goes back to full here because Start sets it to zero when the music starts
			// off.
			this.nn.GetComponent<AudioSource>().volume = 1f;
		}
	}
}
