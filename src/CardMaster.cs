using UnityEngine;

public class CardMaster : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    public void RearToFront(CardInfo card,float dist)
    {
        // SendMessage finds ToFront by name, so renaming Card.ToFront breaks this call without a
        // compile error.
        card.getBody().gameObject.SendMessage("ToFront", dist);
    }

    public void MoveCard(CardInfo card, float x, float y, float z)
    {
        // Calls Card.Move by name; it needs getBody to be set, which happens only after
        // DeckMaster.Draw.
        card.getBody().gameObject.SendMessage("Move", new Vector3(x,y,z));
    }
}
