/*
 * Opens a browser share page on VK, Twitter or Facebook. The shared text is textMessege, then a
 * fixed Russian phrase containing the high score saved under HIGHTSCORE in PlayerPrefs, and the
 * shared link is ApplicationLink.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Share : MonoBehaviour
{
    public virtual void SHAREVK()
    {
        // Text and link are escaped separately so spaces and Cyrillic become percent-encoded.
        // PlayerPrefs.GetInt yields 0 if HIGHTSCORE was never saved.
        Application.OpenURL("http://vk.com/share.php?title=" + Uri.EscapeDataString(textMessege + " Мой рекорд " + PlayerPrefs.GetInt("HIGHTSCORE") + ", сможешь побить ?") + "&url=" + Uri.EscapeDataString(ApplicationLink));
    }

    public virtual void SHARETWITTER()
    {
        Application.OpenURL("http://twitter.com/share?text=" + Uri.EscapeDataString(textMessege + " Мой рекорд " + PlayerPrefs.GetInt("HIGHTSCORE") + ", сможешь побить ?") + "&url=" + Uri.EscapeDataString(ApplicationLink));
    }

    public virtual void SHAREFACEBOOK()
    {
        // Facebook receives the text as p[summary] and the link as p[url], after s=100.
        Application.OpenURL("http://www.facebook.com/sharer.php?s=100&p[summary]=" + Uri.EscapeDataString(textMessege + " Мой рекорд " + PlayerPrefs.GetInt("HIGHTSCORE") + ", сможешь побить ?") + "&p[url]=" + Uri.EscapeDataString(ApplicationLink));
    }

    /// <summary>
    /// Appended, escaped, as the url parameter of all three share links.
    /// </summary>
    public string ApplicationLink;

    /// <summary>
    /// Set directly before the score phrase, which supplies its own leading space.
    /// </summary>
    public string textMessege;
}
