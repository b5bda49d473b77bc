using UnityEngine;

/**
* このスクリプトはサンプルとして作ってあります。
* 実際に使うのはDeckMaster/CardMaster/Card/CardInfoです。
* 説明をここに残します。
 */

class Format : MonoBehaviour {

    /*スクリプトMaster
     * DeckMaster:カードを作ったり引いたりシャッフルしたりできる
     * CardMaster:カードを移動できる、表に持ってくる
     */
    private DeckMaster dMas;
    /// <summary>
    /// Both masters are looked up on this same GameObject, so they must be attached beside this
    /// script.
    /// </summary>
    private CardMaster cMas;

    //CardInfo:カードに必須な情報を持っている
    private CardInfo card;

    //getNnum:カードの番号を取ってくる。getMark:マークを取ってくる。getBody:つくったカードの体を取ってくる
    private int num;
    private int remain;
    private string mark;
    private Transform body;
    //カードを移動する
    private float x, y, z;

	// Use this for initialization
    void Star()
    {
        //GetComponentでそれぞれのスクリプトを得ると
        dMas = GetComponent<DeckMaster>();
        cMas = GetComponent<CardMaster>();
    }
	
	// Update is called once per frame
	void Updat () {
        
    }

    void HowToUse()
    {
        // Shuffle first: it resets top, and on a fresh deck Draw would deal in suit order.
        dMas.Shuffle();//まずシャッフルしてあげる
        card = dMas.Draw(0, 0, 0, 0, 0, 0);//そしてカードを作る、カードに座標と角度を渡してあげる。
        //取ってきたインスタンスで色々調べる
        num = card.getNum();
        mark = card.getMark();
        body = card.getBody();
        remain = dMas.RemainCard();//どれだけカードがのこってるか
        //裏向きでしか作れないので表にしてあげる。
        cMas.RearToFront(card, 0); 
        //座標を渡してあげる
        cMas.MoveCard(card, x, y, z);
    }

}
