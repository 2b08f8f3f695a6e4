/*
 * Loads the UI strings once, in the first instance's Awake; that instance persists across scenes.
 * It parses the LocalizationText resource as XML and keeps the words of the language matching the
 * device's system language, or English if none matches. GetText and GetFont then serve the
 * localization components.
 */
using System;
using UnityEngine;
using System.Linq;
using System.Xml;
using System.Collections.Generic;

public class LocalizationManager : MonoBehaviour
{
    private static LocalizationManager inctance;
    static string RUSSIA = "russian";
    static string ENGLISH = "english";
    static string CHINA = "chinese";
    static string DEFAULT = "default";

    static string LANGUAGE = "language";

    public Font englishFont;
    public Font russianFont;
    public Font chinaFont;
    public Font defaultFont;

    public static LocalizationManager Inctance
    {
        get { return inctance; }
    }
    private string language = DEFAULT;
    private Dictionary<string, string> wordDataBase = new Dictionary<string, string>();

    private void Awake()
    {
        if (inctance != null)
        {
            // Only this component is destroyed, so the original instance stays the one served by
            // Inctance.
            DestroyImmediate(this);
            return;
        }
        inctance = this;
        DontDestroyOnLoad(gameObject);
        Initialization();
    }

    private void Initialization()
    {
        TextAsset asset = Resources.Load<TextAsset>("LocalizationText");
        XmlDocument xmlDocument = new XmlDocument();
        // With no resolver set, parsing fetches no external DTDs or entities.
        xmlDocument.XmlResolver = null;
        xmlDocument.LoadXml(asset.text);

        language = Application.systemLanguage.ToString().ToLower();
        // Matching is case-insensitive on each language element's id; for example,
        // SystemLanguage.Russian becomes "russian". An english element must be present, because
        // languages[0] is read unchecked.
        var languages = xmlDocument.GetElementsByTagName(LANGUAGE).Cast<XmlNode>().Where(node => node.Attributes["id"].Value.ToLower().Equals(language.ToLower())).ToArray();

        if (languages.Length <= 0)
        {
            language = ENGLISH;
            languages = xmlDocument.GetElementsByTagName(LANGUAGE).Cast<XmlNode>().Where(node => node.Attributes["id"].Value.ToLower().Equals(ENGLISH)).ToArray();
        }

        // Each child needs an id attribute, and a repeated id makes Dictionary.Add throw.
        foreach (XmlNode word in languages[0].ChildNodes)
        {
            string key = word.Attributes["id"].Value;
            string value = word.InnerText;
            wordDataBase.Add(key, value);
        }

    }

    public string GetText(string id)
    {
        string str = string.Empty;
        if (wordDataBase.TryGetValue(id, out str))
        {
            return str;
        }
        else
        {
            Debug.LogError("no local string with id" + id);
            return "error";
        }

    }

    /// <summary>
    /// Only "english", "russian" and "chinese" have their own font. Any other language that was
    /// matched in the file uses defaultFont.
    /// </summary>
    public Font GetFont()
    {
        Font font;
        if (language == ENGLISH)
        {
            font = englishFont;
        }
        else if (language == RUSSIA)
        {
            font = russianFont;
        }
        else if (language == CHINA)
        {
            font = chinaFont;
        }
        else
        {
            font = defaultFont;
        }
        return font;
    }
}
