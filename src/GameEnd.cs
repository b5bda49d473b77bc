using UnityEngine;

public class GameEnd : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Tells StatusManager a game has ended when this object's scene starts.
        SingletonMonoBehaviour<StatusManager>.Instance.GameEnd();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
