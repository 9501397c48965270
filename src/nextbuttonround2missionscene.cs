/*
 * Loads the round-two level with a custom transition when clicked and shows a banner while it
 * happens. Start fetches the ads XML and picks an image link at random. OnClick uses the
 * downloaded texture only once isDone is true, otherwise falls back to staticimage, then hides the
 * button itself.
 */
using UnityEngine;
using System.Collections;
using System.Xml; 

public class nextbuttonround2missionscene : MonoBehaviour {

	public Texture2D staticimage;
	Texture2D texturetemp;
	/// <summary>
	/// Set only at the end of LoadBanner, after the image is written into texturetemp; a failed XML
	/// download leaves it false.
	/// </summary>
	bool isDone;
	
	// Use this for initialization
	IEnumerator Start()
	{
		isDone=false;
		string url = "http://www.norrolix.example/phoneapps/deer/ads.xml";
		WWW www = new WWW(url);
		yield return www;
		if (www.error == null)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(www.data);
			
			
			Processimage(xmlDoc.SelectNodes("images/image"));
		}else{
			texturetemp = staticimage;
		}

	}
	
	void Processimage(XmlNodeList nodes)
	{
		int rand = Random.Range(0,nodes.Count);
		
		string InfoPicture = nodes[rand].SelectSingleNode("imagelink").InnerText;

		// Sends LoadBanner to this object, so it needs a component here that handles it.
		SendMessage("LoadBanner", InfoPicture);

	}
	
	IEnumerator LoadBanner(string link)
	{
		texturetemp = new Texture2D(Screen.width,Screen.height);
		
		WWW myWWW = new WWW(link);
		yield return myWWW;
		
		myWWW.LoadImageIntoTexture(texturetemp);
		
		isDone = true;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnClick() {
		SMGameEnvironment.Instance.SceneManager.TransitionPrefab = "Transitions/MYCUSTOMTRANSITION";
		SMGameEnvironment.Instance.SceneManager.LoadLevel("07_Round2Scene");

		UITexture temptexture = GameObject.Find ("Texture").GetComponent<UITexture> ();
		if (isDone) 
		{
			temptexture.mainTexture = texturetemp;
		}else{
			temptexture.mainTexture = staticimage;
		}
		NGUITools.SetActive(this.gameObject,false);
		
	}

}
