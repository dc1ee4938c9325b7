/*
 * Cycles through three button styles on click. Each click swaps the kieucuc and bong child
 * sprites, stores the index in mang_ovuong.Button_Style and calls chay_level on the mangcuc child
 * of miengvai.
 */
using UnityEngine;
public class button_style : MonoBehaviour
{
	public int count;
	public Sprite[] cuc;
	public Sprite[] bong;
	public static bool kt_button_style;

	private void Start()
	{
		// Starts at index 2, so cuc and bong each need at least three sprites.
		this.count = 2;
		base.transform.FindChild("kieucuc").gameObject.GetComponent<SpriteRenderer>().sprite = this.cuc[this.count];
		base.transform.FindChild("bong").gameObject.GetComponent<SpriteRenderer>().sprite = this.bong[this.count];
	}

	private void Update()
	{
	}

	private void OnMouseDown()
	{
		button_style.kt_button_style = true;
		this.count++;
		// Wraps 2 back to 0, so clicks cycle through 0, 1, 2.
		if (this.count > 2)
		{
			this.count = 0;
		}
		mang_ovuong.Button_Style = this.count;
		base.transform.FindChild("bong").gameObject.GetComponent<SpriteRenderer>().sprite = this.bong[this.count];
		base.transform.FindChild("kieucuc").gameObject.GetComponent<SpriteRenderer>().sprite = this.cuc[this.count];
		GameObject.Find("miengvai").transform.FindChild("mangcuc").gameObject.GetComponent<mang_ovuong>().chay_level();
	}
}
