// Stand-in for NGUI's Localization (old singleton form): a key to text table for the current language.
using System.Collections.Generic;
using UnityEngine;

public class Localization : MonoBehaviour
{
    static Localization mInstance;
    readonly Dictionary<string, string> mDictionary = new Dictionary<string, string>();

    /// <summary>The scene's Localization, created on first use.</summary>
    public static Localization instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = FindObjectOfType<Localization>();
                if (mInstance == null) mInstance = new GameObject("Localization").AddComponent<Localization>();
            }
            return mInstance;
        }
    }

    /// <summary>Loads or replaces one entry of the current language.</summary>
    public void Set(string key, string value) { mDictionary[key] = value; }

    /// <summary>The text for the key, or the key itself when it has none.</summary>
    public string Get(string key)
    {
        string value;
        return key != null && mDictionary.TryGetValue(key, out value) ? value : key;
    }
}
