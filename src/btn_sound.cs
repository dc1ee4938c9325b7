/*
 * Toggles a global audio pause on click. Update copies the static musicPause flag into
 * AudioListener.pause each frame, so true pauses all sound and shows the off icon.
 */
using UnityEngine;
public class btn_sound : MonoBehaviour
{
	/// <summary>
	/// Defaults to false, so sound stays unpaused until the first click.
	/// </summary>
	public static bool musicPause;
	public GameObject on;
	public GameObject off;

	private void Start()
	{
		if (!btn_sound.musicPause)
		{
			AudioListener.pause = btn_sound.musicPause;
		}
	}

	private void Update()
	{
		if (!btn_sound.musicPause)
		{
			AudioListener.pause = btn_sound.musicPause;
			this.on.gameObject.SetActive(true);
			this.off.gameObject.SetActive(false);
		}
		else
		{
			AudioListener.pause = btn_sound.musicPause;
			this.on.gameObject.SetActive(false);
			this.off.gameObject.SetActive(true);
		}
	}

	private void OnMouseDown()
	{
		btn_sound.musicPause = !btn_sound.musicPause;
		if (!btn_sound.musicPause)
		{
			AudioListener.pause = btn_sound.musicPause;
		}
		else
		{
			AudioListener.pause = btn_sound.musicPause;
		}
	}
}
