/*
 * Keeps eight static string arrays and saves them to save_info.xml under the persistent data path.
 * Start creates the file from the current arrays when it is absent and then reads it back into the
 * same arrays. write_file is static, so it can save again from anywhere.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using UnityEngine.UI;

public class write_load : MonoBehaviour {	
	/// <summary>
	/// Fixed at 200 slots; load_file copies by index, so a saved list longer than this throws and a
	/// shorter one leaves later slots unchanged.
	/// </summary>
	public static string[] scene_5x5=new string[200];
	public static string[] scene_5x6=new string[200];
	public static string[] scene_6x6=new string[200];
	public static string[] scene_7x7=new string[200];
	/// <summary>
	/// Fixed at 10 slots, with the same length rule as the scene arrays.
	/// </summary>
	public static string[] high_scores_scene_5x5=new string[10];
	public static string[] high_scores_scene_5x6=new string[10];
	public static string[] high_scores_scene_6x6=new string[10];
	public static string[] high_scores_scene_7x7=new string[10];
	void Start () {
		click_icon.kt_help = false;
		string path = Application.persistentDataPath + "/save_info.xml";
		// The first run writes the arrays as they are, all empty, so load_file finds every element
		// it reads.
		if (!File.Exists (path)) {
						write_file ();
				}

		// Checked again rather than with else, so a file just written is loaded in the same call.
		if (File.Exists (path)) {
			load_file();
		}
	}
	
	void Update () {
	}
	/// <summary>
	/// Writes the current arrays, comma-joined as load_file reads them; mang_ovuong calls it when a
	/// level is done.
	/// </summary>
	public static void write_file(){
		string path=Application.persistentDataPath + "/save_info.xml";
		StringWriter st = new StringWriter ();
		// The XML is built in memory first and only reaches disk through doc.Save below.
		XmlTextWriter xml = new XmlTextWriter (st);
		
		xml.Formatting = Formatting.Indented;
		
		
		
		xml.WriteStartDocument ();
		
		
		xml.WriteStartElement ("info");
		
		// string.Join writes null elements as nothing, so a fresh 200-slot array becomes 199
		// commas, which Split turns back into 200 empty strings.
		xml.WriteElementString("scene_5x5", string.Join (",", scene_5x5));
		xml.WriteElementString("scene_5x6", string.Join (",", scene_5x6));
		xml.WriteElementString("scene_6x6", string.Join (",", scene_6x6));

		xml.WriteElementString("scene_7x7", string.Join (",", scene_7x7));
		
		xml.WriteElementString("high_scores_scene_5x5", string.Join (",", high_scores_scene_5x5));
		xml.WriteElementString("high_scores_scene_5x6", string.Join (",", high_scores_scene_5x6));
		xml.WriteElementString("high_scores_scene_6x6", string.Join (",", high_scores_scene_6x6));
		
		xml.WriteElementString("high_scores_scene_7x7", string.Join (",", high_scores_scene_7x7));
		
		
		xml.WriteEndElement ();
		xml.WriteEndDocument ();
		
		// The text is parsed and saved as a document; Save overwrites any existing file at path.
		XmlDocument doc = new XmlDocument ();
		doc.LoadXml (st.ToString ());
		doc.Save(path);

	}
	void load_file(){
		string path=Application.persistentDataPath + "/save_info.xml";
		XmlDocument doc = new XmlDocument ();
		// No external resources are resolved while the file is parsed.
		doc.XmlResolver = null;
		
		// If the file is gone, doc stays empty, no info element is found and the arrays keep their
		// values.
		if (File.Exists (path))
		{
			doc.Load (path); 
		}
		XmlNodeList resultNode = doc.GetElementsByTagName ("info");
		
		foreach (XmlNode node in resultNode)
		{
			
			// Each of the eight children must exist; the indexer returns null for a missing one
			// and InnerText then throws.
			string scene_5x5_tmp = node ["scene_5x5"].InnerText;
			string scene_5x6_tmp = node ["scene_5x6"].InnerText;
			string scene_6x6_tmp = node ["scene_6x6"].InnerText;
			
			string scene_7x7_tmp = node ["scene_7x7"].InnerText;
			
			string high_scores_scene_5x5_tmp = node ["high_scores_scene_5x5"].InnerText;
			string high_scores_scene_5x6_tmp = node ["high_scores_scene_5x6"].InnerText;
			string high_scores_scene_6x6_tmp = node ["high_scores_scene_6x6"].InnerText;
			
			string high_scores_scene_7x7_tmp = node ["high_scores_scene_7x7"].InnerText;
			
			
			
			
			// Split yields one more piece than there are commas, e.g. "a,b" fills slots 0 and 1
			// only.
			string[] str_scene_5x5 = scene_5x5_tmp.Split (',');
			for (int i = 0; i < str_scene_5x5.Length; i++) {				
				
				scene_5x5 [i] = str_scene_5x5 [i];
				
				
				
			}

			string[] str_scene_5x6 = scene_5x6_tmp.Split (',');
			for (int i = 0; i < str_scene_5x6.Length; i++) {				
				
				scene_5x6 [i] = str_scene_5x6 [i];
				
				
				
			}
			string[] str_scene_6x6 = scene_6x6_tmp.Split (',');
			for (int i = 0; i < str_scene_6x6.Length; i++) {				
				
				scene_6x6 [i] = str_scene_6x6 [i];
				
				
				
			}

			
			
			string[] str_scene_7x7 = scene_7x7_tmp.Split (',');
			for (int i = 0; i < str_scene_7x7.Length; i++) {				
				
				scene_7x7 [i] = str_scene_7x7 [i];
				
				
				
			}
			string[] str_high_scores_scene_5x5 = high_scores_scene_5x5_tmp.Split (',');
			for (int i = 0; i < str_high_scores_scene_5x5.Length; i++) {				
				
				high_scores_scene_5x5 [i] = str_high_scores_scene_5x5 [i];
				
				
				
			}
			string[] str_high_scores_scene_5x6 = high_scores_scene_5x6_tmp.Split (',');
			for (int i = 0; i < str_high_scores_scene_5x6.Length; i++) {				
				
				high_scores_scene_5x6 [i] = str_high_scores_scene_5x6 [i];
				
				
				
			}
			string[] str_high_scores_scene_6x6 = high_scores_scene_6x6_tmp.Split (',');
			for (int i = 0; i < str_high_scores_scene_6x6.Length; i++) {				
				
				high_scores_scene_6x6 [i] = str_high_scores_scene_6x6 [i];
				
				
				
			}
			
			string[] str_high_scores_scene_7x7 = high_scores_scene_7x7_tmp.Split (',');
			for (int i = 0; i < str_high_scores_scene_7x7.Length; i++) {				
				
				high_scores_scene_7x7 [i] = str_high_scores_scene_7x7 [i];
				
				
				
			}
			
			
		}
	}
}
