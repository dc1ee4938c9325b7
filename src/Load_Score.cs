/*
 * Shows the shared static score diem as text, refreshing it every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class Load_Score : MonoBehaviour
{
	public static int diem;

	private void Start()
	{
	}

	private void Update()
	{
		base.gameObject.GetComponent<Text>().text = Load_Score.diem.ToString();
	}
}
