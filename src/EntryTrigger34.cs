using UnityEngine;

/// <summary>
/// Any collider entering marks pocket 34 as hit; later entries overwrite ins.
/// </summary>
public class EntryTrigger34 : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter(Collider other){

		hantei2.ent = true;
		hantei2.ins = 34;
		
	}
}
