using UnityEngine;

/// <summary>
/// Holds string arrays for several screens; nothing in this class sets or reads them.
/// </summary>
public class MessageGUI : MonoBehaviour {

    string[] welcome;
    string[] bj;
    string[] bc;
    string[] rd;
    string[] rt;
    string[] vp;
    string[] info;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
