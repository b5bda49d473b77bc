using UnityEngine;

public class FrontView : MonoBehaviour {
    //マテリアル
    public Texture SpadeAce;
    /// <summary>
    /// Spade faces in rank order. With the Ace field above, rank 1 is the Ace, 2 to 10 are the
    /// numbered cards, 11 is the Jack, 12 the Queen and 13 the King. The other suits follow the
    /// same scheme.
    /// </summary>
    public Texture Spade2;
    public Texture Spade3;
    public Texture Spade4;
    public Texture Spade5;
    public Texture Spade6;
    public Texture Spade7;
    public Texture Spade8;
    public Texture Spade9;
    public Texture Spade10;
    public Texture SpadeJack;
    public Texture SpadeQueen;
    public Texture SpadeKing;
    /// <summary>
    /// Diamond faces, matched when the suit letter is D.
    /// </summary>
    public Texture DiamondAce;
    public Texture Diamond2;
    public Texture Diamond3;
    public Texture Diamond4;
    public Texture Diamond5;
    public Texture Diamond6;
    public Texture Diamond7;
    public Texture Diamond8;
    public Texture Diamond9;
    public Texture Diamond10;
    public Texture DiamondJack;
    public Texture DiamondQueen;
    public Texture DiamondKing;
    /// <summary>
    /// Club faces, matched when the suit letter is C.
    /// </summary>
    public Texture ClubAce;
    public Texture Club2;
    public Texture Club3;
    public Texture Club4;
    public Texture Club5;
    public Texture Club6;
    public Texture Club7;
    public Texture Club8;
    public Texture Club9;
    public Texture Club10;
    public Texture ClubJack;
    public Texture ClubQueen;
    public Texture ClubKing;
    /// <summary>
    /// Heart faces, matched for H. HeartKing is also the final else branch, so any suit letter or
    /// rank outside the tested pairs gets HeartKing.
    /// </summary>
    public Texture HeartAce;
    public Texture Heart2;
    public Texture Heart3;
    public Texture Heart4;
    public Texture Heart5;
    public Texture Heart6;
    public Texture Heart7;
    public Texture Heart8;
    public Texture Heart9;
    public Texture Heart10;
    public Texture HeartJack;
    public Texture HeartQueen;
    public Texture HeartKing;

    /// <summary>
    /// Copies of the current card's suit and rank, overwritten on each FrontTexture call.
    /// </summary>
    private string mark;
    private int num;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    /// <summary>
    /// Each call replaces the face texture. Accessing renderer.material gives this object its own
    /// material instance, so the change does not reach other cards that share the prefab's
    /// material.
    /// </summary>
    public void FrontTexture(CardInfo card)
    {
        // In C#, == on strings compares content, so a suit letter built elsewhere still matches
        // these literals.
        mark = card.getMark();
        num = card.getNum();
        // Trace: card D 12 fails all thirteen spade tests and D 1 to D 11, then matches D 12 and
        // sets DiamondQueen. H 13 has no direct test and reaches the final else.
        if (mark == "S" && num == 1)
            renderer.material.SetTexture("_MainTex", SpadeAce);
        else if (mark == "S" && num == 2)
            renderer.material.SetTexture("_MainTex", Spade2);
        else if (mark == "S" && num == 3)
            renderer.material.SetTexture("_MainTex", Spade3);
        else if (mark == "S" && num == 4)
            renderer.material.SetTexture("_MainTex", Spade4);
        else if (mark == "S" && num == 5)
            renderer.material.SetTexture("_MainTex", Spade5);
        else if (mark == "S" && num == 6)
            renderer.material.SetTexture("_MainTex", Spade6);
        else if (mark == "S" && num == 7)
            renderer.material.SetTexture("_MainTex", Spade7);
        else if (mark == "S" && num == 8)
            renderer.material.SetTexture("_MainTex", Spade8);
        else if (mark == "S" && num == 9)
            renderer.material.SetTexture("_MainTex", Spade9);
        else if (mark == "S" && num == 10)
            renderer.material.SetTexture("_MainTex", Spade10);
        else if (mark == "S" && num == 11)
            renderer.material.SetTexture("_MainTex", SpadeJack);
        else if (mark == "S" && num == 12)
            renderer.material.SetTexture("_MainTex", SpadeQueen);
        else if (mark == "S" && num == 13)
            renderer.material.SetTexture("_MainTex", SpadeKing);
        else if (mark == "D" && num == 1)
            renderer.material.SetTexture("_MainTex", DiamondAce);
        else if (mark == "D" && num == 2)
            renderer.material.SetTexture("_MainTex", Diamond2);
        else if (mark == "D" && num == 3)
            renderer.material.SetTexture("_MainTex", Diamond3);
        else if (mark == "D" && num == 4)
            renderer.material.SetTexture("_MainTex", Diamond4);
        else if (mark == "D" && num == 5)
            renderer.material.SetTexture("_MainTex", Diamond5);
        else if (mark == "D" && num == 6)
            renderer.material.SetTexture("_MainTex", Diamond6);
        else if (mark == "D" && num == 7)
            renderer.material.SetTexture("_MainTex", Diamond7);
        else if (mark == "D" && num == 8)
            renderer.material.SetTexture("_MainTex", Diamond8);
        else if (mark == "D" && num == 9)
            renderer.material.SetTexture("_MainTex", Diamond9);
        else if (mark == "D" && num == 10)
            renderer.material.SetTexture("_MainTex", Diamond10);
        else if (mark == "D" && num == 11)
            renderer.material.SetTexture("_MainTex", DiamondJack);
        else if (mark == "D" && num == 12)
            renderer.material.SetTexture("_MainTex", DiamondQueen);
        else if (mark == "D" && num == 13)
            renderer.material.SetTexture("_MainTex", DiamondKing);
        else if (mark == "C" && num == 1)
            renderer.material.SetTexture("_MainTex", ClubAce);
        else if (mark == "C" && num == 2)
            renderer.material.SetTexture("_MainTex", Club2);
        else if (mark == "C" && num == 3)
            renderer.material.SetTexture("_MainTex", Club3);
        else if (mark == "C" && num == 4)
            renderer.material.SetTexture("_MainTex", Club4);
        else if (mark == "C" && num == 5)
            renderer.material.SetTexture("_MainTex", Club5);
        else if (mark == "C" && num == 6)
            renderer.material.SetTexture("_MainTex", Club6);
        else if (mark == "C" && num == 7)
            renderer.material.SetTexture("_MainTex", Club7);
        else if (mark == "C" && num == 8)
            renderer.material.SetTexture("_MainTex", Club8);
        else if (mark == "C" && num == 9)
            renderer.material.SetTexture("_MainTex", Club9);
        else if (mark == "C" && num == 10)
            renderer.material.SetTexture("_MainTex", Club10);
        else if (mark == "C" && num == 11)
            renderer.material.SetTexture("_MainTex", ClubJack);
        else if (mark == "C" && num == 12)
            renderer.material.SetTexture("_MainTex", ClubQueen);
        else if (mark == "C" && num == 13)
            renderer.material.SetTexture("_MainTex", ClubKing);
        else if (mark == "H" && num == 1)
            renderer.material.SetTexture("_MainTex", HeartAce);
        else if (mark == "H" && num == 2)
            renderer.material.SetTexture("_MainTex", Heart2);
        else if (mark == "H" && num == 3)
            renderer.material.SetTexture("_MainTex", Heart3);
        else if (mark == "H" && num == 4)
            renderer.material.SetTexture("_MainTex", Heart4);
        else if (mark == "H" && num == 5)
            renderer.material.SetTexture("_MainTex", Heart5);
        else if (mark == "H" && num == 6)
            renderer.material.SetTexture("_MainTex", Heart6);
        else if (mark == "H" && num == 7)
            renderer.material.SetTexture("_MainTex", Heart7);
        else if (mark == "H" && num == 8)
            renderer.material.SetTexture("_MainTex", Heart8);
        else if (mark == "H" && num == 9)
            renderer.material.SetTexture("_MainTex", Heart9);
        else if (mark == "H" && num == 10)
            renderer.material.SetTexture("_MainTex", Heart10);
        else if (mark == "H" && num == 11)
            renderer.material.SetTexture("_MainTex", HeartJack);
        else if (mark == "H" && num == 12)
            renderer.material.SetTexture("_MainTex", HeartQueen);
        else
            renderer.material.SetTexture("_MainTex", HeartKing);
    }
}
