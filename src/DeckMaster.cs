/*
 * Owns one 52-card deck of CardInfo values built in Start, so Start must run before Shuffle or
 * Draw. Shuffle reorders the deck in place and rewinds top. Draw hands out deck[top], spawns a
 * cardPrefab copy at the given position and Euler angles, attaches it to that CardInfo, and sends
 * FrontTex so the copy's Card forwards it to FrontView to pick the face texture. RemainCard
 * reports how many cards lie past top.
 */
using UnityEngine;

public class DeckMaster : MonoBehaviour {
    private CardInfo[] deck;
    private CardInfo card;

    /// <summary>
    /// Index of the next card to draw; the cards below it have already been dealt.
    /// </summary>
    private int top = 0;

    public Transform cardPrefab;

	// Use this for initialization
	void Start () {
        // Built in suit order S, D, C, H with ranks 1 to 13 each, so without a Shuffle the first
        // Draw yields S 1.
        deck = new CardInfo[52];
        deck[0] = new CardInfo("S", 1);
        deck[1] = new CardInfo("S", 2);
        deck[2] = new CardInfo("S", 3);
        deck[3] = new CardInfo("S", 4);
        deck[4] = new CardInfo("S", 5);
        deck[5] = new CardInfo("S", 6);
        deck[6] = new CardInfo("S", 7);
        deck[7] = new CardInfo("S", 8);
        deck[8] = new CardInfo("S", 9);
        deck[9] = new CardInfo("S", 10);
        deck[10] = new CardInfo("S", 11);
        deck[11] = new CardInfo("S", 12);
        deck[12] = new CardInfo("S", 13);
        deck[13] = new CardInfo("D", 1);
        deck[14] = new CardInfo("D", 2);
        deck[15] = new CardInfo("D", 3);
        deck[16] = new CardInfo("D", 4);
        deck[17] = new CardInfo("D", 5);
        deck[18] = new CardInfo("D", 6);
        deck[19] = new CardInfo("D", 7);
        deck[20] = new CardInfo("D", 8);
        deck[21] = new CardInfo("D", 9);
        deck[22] = new CardInfo("D", 10);
        deck[23] = new CardInfo("D", 11);
        deck[24] = new CardInfo("D", 12);
        deck[25] = new CardInfo("D", 13);
        deck[26] = new CardInfo("C", 1);
        deck[27] = new CardInfo("C", 2);
        deck[28] = new CardInfo("C", 3);
        deck[29] = new CardInfo("C", 4);
        deck[30] = new CardInfo("C", 5);
        deck[31] = new CardInfo("C", 6);
        deck[32] = new CardInfo("C", 7);
        deck[33] = new CardInfo("C", 8);
        deck[34] = new CardInfo("C", 9);
        deck[35] = new CardInfo("C", 10);
        deck[36] = new CardInfo("C", 11);
        deck[37] = new CardInfo("C", 12);
        deck[38] = new CardInfo("C", 13);
        deck[39] = new CardInfo("H", 1);
        deck[40] = new CardInfo("H", 2);
        deck[41] = new CardInfo("H", 3);
        deck[42] = new CardInfo("H", 4);
        deck[43] = new CardInfo("H", 5);
        deck[44] = new CardInfo("H", 6);
        deck[45] = new CardInfo("H", 7);
        deck[46] = new CardInfo("H", 8);
        deck[47] = new CardInfo("H", 9);
        deck[48] = new CardInfo("H", 10);
        deck[49] = new CardInfo("H", 11);
        deck[50] = new CardInfo("H", 12);
        deck[51] = new CardInfo("H", 13);
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    public void Shuffle()
    {
        top = 0;
        // last marks the end of the unshuffled part. Random.Range with ints excludes its upper
        // bound, so r lies in 0 to last-1, and a card may swap with itself.
        int last = deck.Length;

        //Fisher-Yatesアルゴリズム
        while (last > 0)
        {
            //未処理のカードからランダムなカードを選択し、
            int r = Random.Range(0, last);
            //最後のカードと入れ替える
            last--;
            // Swaps the chosen card into the last unshuffled slot, which then counts as fixed.
            CardInfo tmp = deck[last];
            deck[last] = deck[r];
            deck[r] = tmp;
        }
    }

    public CardInfo Draw(float px, float py, float pz, float rx, float ry, float rz)
    {
        card = deck[top];
        card.CreateCard(Instantiate(cardPrefab, new Vector3(px, py, pz), Quaternion.Euler(rx, ry, rz)) as Transform);
        card.getBody().gameObject.SendMessage("FrontTex", card);
        // Advances past the card just dealt.
        top++;
        return card;
    }

    public int RemainCard()
    {
        // For example, after a Shuffle and five draws this returns 47.
        return deck.Length - top;
    }
}
