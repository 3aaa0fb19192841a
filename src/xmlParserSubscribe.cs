/*
 * Localizes a screen with TextMesh labels and two InputField placeholders each time the object is
 * enabled. The language comes from the "jezik" PlayerPrefs key, with "Engleski" as the default.
 * The matching XML TextAsset is loaded from "Lokalizacija/Subscription/", and child nodes of its
 * first node are read by fixed index. "Tajlandski" switches the labels to a separate font and
 * material, and "Arapski" reshapes all assigned strings with ArabicFixer.
 */
using UnityEngine;
using System.Xml;
using UnityEngine.UI;
using ArabicSupport;

public class xmlParserSubscribe : MonoBehaviour {

    public Font ObicanFont;
    public Material ObicanFontMaterijal;
    public Font taiFont;
    public Material taiMaterijal;
    public TextMesh[] Tekstovi;
    TextAsset aset;
    public InputField nameTXT;
    public InputField emailTXT;
    int brojPom;
    /// <summary>
    /// Entry ii is the child-node index that Tekstovi[ii] reads, so Tekstovi needs at least 11
    /// entries. For example, Tekstovi[0] gets child 9. Index 11 and index 10 each appear twice, so
    /// those labels show the same text.
    /// </summary>
    int[] brojkeZaTekstove = new int[] { 9, 11, 11, 4, 12, 14, 6, 5, 15, 10, 10 };
    string[] ImenaLok = { "Engleski", "Francuski", "Spanski", "Ruski", "Portugalski", "Nemacki", "Arapski", "Holandski", "Turski", "Danski", "Italijanski", "Vijetnamski", "Malezijski", "Indonezanski", "Tajlandski", "Poljski", "Srpski", "Hrvatski", "Kineski", "Norveski" };

    void Update()
    {
    }
    
    void OnEnable () {
        PromeniJezikSubscribe();
	}
	

    public void PromeniJezikSubscribe()
    {

        string izabran = PlayerPrefs.GetString("jezik", "Engleski");
        Debug.Log("*************************** Jezik je *************************** " + izabran);
        float tmpScale = 1f;
        Vector3 tmpVect = new Vector3(1f, 1f, 1f);
        // The name has to match a resource file exactly. If it doesn't, aset is null and the next
        // call throws before any text changes.
        aset = (TextAsset)Resources.Load("Lokalizacija/Subscription/" + izabran);
        XmlDocument xmldoc = new XmlDocument();
      
            xmldoc.LoadXml(aset.ToString());
      
        // FirstChild must be the element that holds the texts. A leading XML declaration would
        // become FirstChild instead.
        XmlNode node = xmldoc.FirstChild;
        if (izabran == "Tajlandski")
        {
            PromeniFontZaTai();
        }
        else if (izabran != "Tajlandski")
        {
            VartiObicanFont();
        }

        // The font is switched before any text is set, so each label uses the right glyphs as soon
        // as its text arrives.
        for (int ii = 0; ii < brojkeZaTekstove.Length; ii++)
        {
            Tekstovi[ii].text = node.ChildNodes[brojkeZaTekstove[ii]].InnerText;
            // Label 0 keeps its own scale. Every other label takes the node's first attribute,
            // parsed with the invariant culture, times 0.8; an attribute of "1.25" gives a uniform
            // scale of 1.0.
            if (ii != 0)
            {
                tmpScale = float.Parse(node.ChildNodes[brojkeZaTekstove[ii]].Attributes[0].Value, System.Globalization.CultureInfo.InvariantCulture);
                tmpVect.x = tmpScale;
                tmpVect.y = tmpScale;
                tmpVect.z = tmpScale;
                Tekstovi[ii].transform.localScale = tmpVect * 0.8f;
            }
        }

        // Children 1 and 2 are read directly here; they are not listed in brojkeZaTekstove.
        nameTXT.placeholder.GetComponent<Text>().text = node.ChildNodes[1].InnerText;
        emailTXT.placeholder.GetComponent<Text>().text = node.ChildNodes[2].InnerText;

        // This runs after every label and both placeholders are set, so the reshaping covers all
        // of them.
        if (izabran == "Arapski")
        {
            SrediArapskiObicni();
        }
    }

    void PromeniFontZaTai()
    {
        for (int ii = 0; ii < brojkeZaTekstove.Length; ii++)
        {
            Tekstovi[ii].font = taiFont;
            Tekstovi[ii].GetComponent<Renderer>().material = taiMaterijal;

        }
    }
    void VartiObicanFont()
    {
        for (int ii = 0; ii < brojkeZaTekstove.Length; ii++)
        {
            Tekstovi[ii].font = ObicanFont;
            Tekstovi[ii].GetComponent<Renderer>().material = ObicanFontMaterijal;

        }
    }


    void SrediArapskiObicni()
    {
        for (int ii = 0; ii < brojkeZaTekstove.Length; ii++)
        {
            Tekstovi[ii].text = ArabicFixer.Fix(Tekstovi[ii].text);
        }
        nameTXT.placeholder.GetComponent<Text>().text = ArabicFixer.Fix(nameTXT.placeholder.GetComponent<Text>().text);
        emailTXT.placeholder.GetComponent<Text>().text = ArabicFixer.Fix(emailTXT.placeholder.GetComponent<Text>().text);
    

    }


}
