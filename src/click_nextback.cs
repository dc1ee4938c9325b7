using UnityEngine;

/// <summary>
/// Pages the HighScore table; count is static, so both the next and back buttons share one page
/// index.
/// </summary>
public class click_nextback : MonoBehaviour 
{
	public	static int count;
	public int count_max;
	public GameObject next;
	public GameObject back;
	// Use this for initialization
	void Start () 
	{
		// Every instance resets the shared page to 1 when it starts.
		count = 1;
		if (this.name == "back" && count==1) {
			iTween.FadeTo(this.gameObject,0.5f,0);
			this.GetComponent<Collider2D>().enabled  = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	{
		if (this.name == "next") {count+=1;}
		if (this.name == "back") {count-=1;}
	
		// Clamped to the range 1..count_max; at either end the button just pressed fades to half
		// alpha and stops taking input, and the other one takes input again.
		if (count<=1) {
			count=1;
			if (this.name == "back") 
			{
				iTween.FadeTo(this.gameObject,0.5f,0);
				this.GetComponent<Collider2D>().enabled  = false;
				iTween.FadeTo(next.gameObject,1f,0);
				next.GetComponent<Collider2D>().enabled  = true;
			}
		}
		else if (count >1 && count <count_max) 
		{
			iTween.FadeTo(next.gameObject,1f,0);
			iTween.FadeTo(back.gameObject,1f,0);
			next.GetComponent<Collider2D>().enabled  = true;
			back.GetComponent<Collider2D>().enabled  = true;
		}
		else if (count >=count_max) 
		{
			count =count_max;
			if (this.name == "next") 
			{
				iTween.FadeTo(this.gameObject,0.5f,0);
				this.GetComponent<Collider2D>().enabled  = false;
				iTween.FadeTo(back.gameObject,1f,0);
				back.GetComponent<Collider2D>().enabled  = true;
			}
		}

		// Shows only the child of bang whose name matches the page, so pages are named "1", "2",
		// and so on.
		Transform bang = GameObject.Find("HighScore").transform.FindChild("bang").transform;
		
		foreach (Transform child in bang)
		{  
			if(child.name==count.ToString())
			{
				child.gameObject.SetActive(true);
				
			}
			else 
			{
				child.gameObject.SetActive(false);
			}
		}
	}                                                                       
}
