/*
 * Detaches this object and keeps it across loads, but if another object already has its name, this
 * newer copy destroys itself.
 */
using UnityEngine;

public class OculusDontDestroy : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        transform.parent = null;
        string s = gameObject.name;

        DontDestroyOnLoad(gameObject);
        gameObject.name = "temp";

        GameObject go = GameObject.Find(s);
        if (go != null)
        {
            Destroy(gameObject);
        }
        gameObject.name = s;
    }

}
