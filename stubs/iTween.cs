// Stand-in for the iTween animation library: MoveTo, ScaleFrom and FadeTo animate linearly over
// the frames, as a component on the animated object that removes itself when done.
using UnityEngine;

public class iTween : MonoBehaviour
{
	public string kieu;
	public Vector3 tu, den;
	public float thoi_gian, da_qua;

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		bat_dau(target, "move", target.transform.position, position, time);
	}

	/// <summary>
	/// Jumps to the given scale and animates back to the scale the object has now.
	/// </summary>
	public static void ScaleFrom(GameObject target, Vector3 scale, float time)
	{
		Vector3 goc = target.transform.localScale;
		target.transform.localScale = scale;
		bat_dau(target, "scale", scale, goc, time);
	}

	public static void FadeTo(GameObject target, float alpha, float time)
	{
		SpriteRenderer sr = target.GetComponent<SpriteRenderer>();
		if (sr != null)
		{
			bat_dau(target, "fade", new Vector3(sr.color.a, 0, 0), new Vector3(alpha, 0, 0), time);
		}
	}

	/// <summary>
	/// A new tween of a kind replaces the one running on the object.
	/// </summary>
	static void bat_dau(GameObject target, string kieu, Vector3 tu, Vector3 den, float time)
	{
		iTween tw = null;
		foreach (iTween cu in target.GetComponents<iTween>())
		{
			if (cu.kieu == kieu)
			{
				tw = cu;
			}
		}
		if (tw == null)
		{
			tw = target.AddComponent<iTween>();
		}
		tw.kieu = kieu;
		tw.tu = tu;
		tw.den = den;
		tw.thoi_gian = time;
		tw.da_qua = 0;
		if (time <= 0)
		{
			tw.Update();
		}
	}

	void Update()
	{
		da_qua += Time.deltaTime;
		float k = da_qua >= thoi_gian ? 1 : da_qua / thoi_gian;
		ap_dung(k);
		if (k >= 1)
		{
			Destroy(this);
		}
	}

	void ap_dung(float k)
	{
		Vector3 v = tu + (den - tu) * k;
		if (kieu == "move")
		{
			transform.position = v;
		}
		else if (kieu == "scale")
		{
			transform.localScale = v;
		}
		else
		{
			SpriteRenderer sr = GetComponent<SpriteRenderer>();
			sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, v.x);
		}
	}
}
