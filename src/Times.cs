/*
 * Counts elapsed time in a static total and shows it on the attached Text as minutes:seconds with
 * a trailing apostrophe. Start adds one frame and draws the time, then Update keeps adding until
 * the static flag kt_time is set.
 */
using UnityEngine;
using UnityEngine.UI;
public class Times : MonoBehaviour
{
	/// <summary>
	/// Static, so every Times instance shares one total, and Start adds to it rather than resetting
	/// it.
	/// </summary>
	public static float timess;
	public int phut;
	public int giay;
	public static string p;
	public static string g;
	public static bool kt_time;

	private void Start()
	{
		Times.timess += Time.deltaTime;
		this.phut = (int)(Times.timess / 60f);
		this.giay = (int)(Times.timess % 60f);
		if (this.phut < 10)
		{
			Times.p = "0" + this.phut.ToString();
		}
		else
		{
			Times.p = this.phut.ToString();
		}
		if (this.giay < 10)
		{
			Times.g = "0" + this.giay.ToString() + "'";
		}
		else
		{
			Times.g = this.giay.ToString() + "'";
		}
		base.gameObject.GetComponent<Text>().text = Times.p + ":" + Times.g;
	}

	private void Update()
	{
		if (!Times.kt_time)
		{
			Times.timess += Time.deltaTime;
			// For example, timess 125.7 gives phut 2 and giay 5, shown as 02:05'.
			this.phut = (int)(Times.timess / 60f);
			this.giay = (int)(Times.timess % 60f);
			if (this.phut < 10)
			{
				Times.p = "0" + this.phut.ToString();
			}
			else
			{
				Times.p = this.phut.ToString();
			}
			if (this.giay < 10)
			{
				Times.g = "0" + this.giay.ToString() + "'";
			}
			else
			{
				Times.g = this.giay.ToString() + "'";
			}
			base.gameObject.GetComponent<Text>().text = Times.p + ":" + Times.g;
		}
	}
}
