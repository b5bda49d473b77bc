/*
 * Holds a card's suit letter and its rank, 1 to 13 as DeckMaster creates them, plus the card
 * object, which stays null until DeckMaster.Draw calls CreateCard.
 */
using UnityEngine;

public class CardInfo {

    private string mark;
    private int num;
    private Transform body;

	// Use this for initialization
    public CardInfo(string mark,int num)
    {
        this.mark = mark;
        this.num = num;
    }

    public void CreateCard(Transform body)
    {
        this.body = body;
    }

    public string getMark()
    {
        return mark;
    }

    public int getNum()
    {
        return num;
    }

    public Transform getBody()
    {
        return body;
    }
}
