/*
 * Prepares a banner and starts the first level on click. Start downloads an ads XML, picks one
 * image node at random and starts the LoadBanner coroutine on its link; isDone turns true only
 * after that image has loaded. OnClick requests the level with a custom transition, then puts the
 * downloaded banner on the object named Texture if it is ready, or the built-in image otherwise,
 * and hides the button.
 */
using UnityEngine;
using System.Collections;
using System.Xml; 

public class nextbuttonround1missionscene : MonoBehaviour {


	// Use this for initialization

	
	public Texture2D staticimage;
	Texture2D texturetemp;
	bool isDone;
	
	
	/// <summary>
	/// The banner is picked from the downloaded XML; on a failed download the built-in image is used.
	/// </summary>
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
		print ("processimage");
		// The integer max is exclusive, so with 3 nodes the index is 0, 1 or 2.
		int rand = Random.Range(0,nodes.Count);
		
		string InfoPicture = nodes[rand].SelectSingleNode("imagelink").InnerText;
		
		StartCoroutine("LoadBanner", InfoPicture);
		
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
		SMGameEnvironment.Instance.SceneManager.LoadFirstLevel();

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
