/*
 * Loads the round-three level behind a banner. Start fetches the ads XML and picks one image node
 * at random, and LoadBanner fills a screen-sized texture from that node's link and then sets
 * isDone. OnClick loads 10_Round3Scene with a custom transition, shows either the downloaded
 * banner or staticimage on the object named Texture, and deactivates the button.
 */
using System.Collections;
using System.Xml;
using UnityEngine;

public class nextbuttonround3missionscene : MonoBehaviour
{
    public Texture2D staticimage;
    private Texture2D texturetemp;
    private bool isDone;

    // Use this for initialization
    private IEnumerator Start()
    {
        isDone = false;
        string url = "http://www.norrolix.example/phoneapps/deer/ads.xml";
        WWW www = new WWW(url);
        yield return www;
        if (www.error == null)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(www.data);
            Processimage(xmlDoc.SelectNodes("images/image"));
        }
        else
        {
            texturetemp = staticimage;
        }
    }

    private void Processimage(XmlNodeList nodes)
    {
        int rand = Random.Range(0, nodes.Count);
        string text = nodes[rand].SelectSingleNode("imagelink").InnerText;
        // Sends LoadBanner to this object through SendMessage.
        SendMessage("LoadBanner", text);
    }

    private IEnumerator LoadBanner(string link)
    {
        // Created at screen size; loading the image into it replaces that size and the pixels with
        // the downloaded image's.
        texturetemp = new Texture2D(Screen.width, Screen.height);
        WWW www = new WWW(link);
        yield return www;
        www.LoadImageIntoTexture(texturetemp);
        isDone = true;
    }
    private void Update()
    {
    }
    private void OnClick()
    {
        SMGameEnvironment.Instance.SceneManager.TransitionPrefab = "Transitions/MYCUSTOMTRANSITION";
        SMGameEnvironment.Instance.SceneManager.LoadLevel("10_Round3Scene");
        UITexture component = GameObject.Find("Texture").GetComponent<UITexture>();
        // A click before the banner finishes, or after a failed XML download, shows staticimage.
        if (isDone)
        {
            component.mainTexture = texturetemp;
        }
        else
        {
            component.mainTexture = staticimage;
        }
        NGUITools.SetActive(gameObject, false);
    }
}
