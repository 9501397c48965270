/*
 * Start runs as a coroutine that waits for an XML download, then logs and parses the text with
 * external resolution turned off, or logs the error.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

public class XMLParseScript : MonoBehaviour 
{	
	IEnumerator Start()
	{
		string url = "http://library.example/files/2010/UnityExternalJSONXML/books.xml";
		WWW www = new WWW(url);
		yield return www;		

		if (www.error == null)
		{
			Debug.Log("Loaded following XML " + www.data);
			
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(www.data);
		}
		else
		{		
			Debug.Log("ERROR: " + www.error);
		}
		
	}

	void Update()
	{
	}
}
