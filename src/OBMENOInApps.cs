/*
 * Holds a SKU list and a key on a component reached through a lazily found static instance.
 */
using UnityEngine;

public class OBMENOInApps : MonoBehaviour
{
    public string[] allSkus;

    public string key;

    static OBMENOInApps _instance;

    public static OBMENOInApps Instance
    {
        get
        {
            // Searches the scene only while the cache is null, and returns null if no such
            // component is loaded.
            if (_instance == null) _instance = FindObjectOfType<OBMENOInApps>();
            return _instance;
        }
    }
}
