using UnityEngine;

public class Launch : MonoBehaviour {



	// Use this for initialization
	void Awake ()
    {
        
        // Opens the Title scene with a half-second fade as soon as this object wakes.
        SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel("Title",0.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
