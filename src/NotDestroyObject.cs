/*
 * Keeps this object across loads. The temporary rename lets Find locate an older copy, which is
 * destroyed before the audio starts.
 */
using UnityEngine;

public class NotDestroyObject : MonoBehaviour {

	// Use this for initialization
	void Awake ()
	{

		string s = gameObject.name;

		DontDestroyOnLoad(gameObject);
		gameObject.name = "temp";

		GameObject go = GameObject.Find(s);
		if (go != null)
		{
			Destroy (go);
		}
		gameObject.name = s;

        gameObject.GetComponent<AudioSource>().Play();
    }
	
}
