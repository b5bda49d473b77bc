/*
 * Runs one baccarat table as a Unity component. OnGUI moves through a sequence of screens using
 * boolean flags: choosing Player, Banker and the tie side bet, entering a stake digit by digit,
 * then showing the result. Stakes are taken from the shared StatusManager chip count when placed,
 * and Deal draws four cards from DeckMaster and sets per to 1. The next Update applies the drawing
 * rules once by calling Hit, Hitb or Stand, and every path ends in Stand, which settles payouts,
 * clears round state and sets per back to 0. A click after the result destroys the cards and
 * reopens the side menu; at 5 chips or fewer it shows the bankrupt screen instead, and a further
 * click loads GameScene1.
 */
using UnityEngine;

public class BaccaratGM : MonoBehaviour {

	private int cd;
	/// <summary>
	/// 1 backs Player and 2 backs Banker; Stand resets it to 1 after each round.
	/// </summary>
	private int side = 1;
	/// <summary>
	/// Deal sets this to 1 so the next Update resolves the hand, and Stand clears it, so resolution
	/// runs once per deal.
	/// </summary>
	private int per;
	/// <summary>
	/// 1 when the tie side bet is chosen, otherwise 0. The side menu toggles it, and it is forced
	/// to 0 when the main stake leaves no chips.
	/// </summary>
	private int tie;
	private float tiebet;
	private float bet;
	/// <summary>
	/// Stake digits, each kept within 0 to 9. Nothing here clears them after a round, so the next
	/// entry starts from the last digits.
	/// </summary>
	private float bet10000;
	private float bet1000;
	private float bet100;
	private float bet10;
	private float bettmp;
	/// <summary>
	/// Raw two-card sums for player and banker. Deal builds them with +=, so they depend on Stand
	/// zeroing them.
	/// </summary>
	private float pp1;
	private float pp2;
	/// <summary>
	/// Raw final sums after any third card; Stand reduces these mod 10 into pp and bp.
	/// </summary>
	private float bp1;
	private float bp2;
	private float pp;
	private float bp;

	private CardInfo pc1;
	private CardInfo pc2;
	private CardInfo pc3;
	private CardInfo bc1;
	private CardInfo bc2;
	private CardInfo bc3;

	private GUIStyle buttonStyle;
	private GUIStyle boxStyle;
	private GUIStyle labelStyle;

	/// <summary>
	/// Each flag shows one part of the GUI: chipSwit the chip count, sideSwit the side menu,
	/// plbetSwit and tiebetSwit the stake entry, betSwit the stake box, the three result flags the
	/// outcome, and goSwit the bankrupt screen.
	/// </summary>
	private bool chipSwit = true;
	private bool sideSwit = true;
	private bool betSwit = false;
	private bool goSwit = false;
	private bool plbetSwit = false;
	private bool tiebetSwit = false;
	private bool winSwit = false;
	private bool loseSwit = false;
	private bool tieSwit = false;

	//追加サウンド用
	public AudioClip moveSE;//移動音
	public AudioClip chipSE;//チップ音
	private AudioSource auSoc;// オーディオソース

	private float x;
	private float y;
	private float z;

	private DeckMaster dMas;
	private CardInfo card;
	private int num;
	private int remain;
	private string mark;
	private Transform body;
	private CardMaster cMas;

	void Start () {
		auSoc = this.gameObject.GetComponent<AudioSource>();
		dMas = GetComponent<DeckMaster>();
		cMas = GetComponent<CardMaster>();
	}

	void Update () {
		// On the bankrupt screen a click loads GameScene1. goSwit is cleared first, so later
		// frames do not request the load again.
		if (goSwit && Input.GetMouseButtonDown(0)) {
			goSwit = false;
			chipSwit = false;
			SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel(SceneType.GameScene1, 1f);
		}
		
		// After a result, the next click clears the table. Each dealt card's object is destroyed
		// and its reference nulled, so next round's null checks skip third cards that were never
		// drawn.
		if(winSwit || loseSwit || tieSwit){
			if(Input.GetMouseButtonDown(0)){
				if(pc1 != null){Destroy(pc1.getBody().gameObject);}
				if(pc2 != null){Destroy(pc2.getBody().gameObject);}
				if(pc3 != null){Destroy(pc3.getBody().gameObject);}
				if(bc1 != null){Destroy(bc1.getBody().gameObject);}
				if(bc2 != null){Destroy(bc2.getBody().gameObject);}
				if(bc3 != null){Destroy(bc3.getBody().gameObject);}
					
				pc1 = null;
				pc2 = null;
				pc3 = null;
				bc1 = null;
				bc2 = null;
				bc3 = null;
					
				winSwit = false;
				loseSwit = false;
				tieSwit = false;
					
				// At 5 chips or fewer the player goes to the bankrupt screen instead of the side
				// menu.
				if(SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef() <= 5f){
					goSwit = true;
				}else{
					chipSwit = true;
					sideSwit = true;
				}
			}
		}

		// Resolves a dealt hand once. A 9 on either side ends it; a player 7 stands, with the
		// banker drawing through Hitb only at 5 or less; any other player total draws through Hit.
		// Example: player cards 4 and 12 give pp1 = 4 and banker cards 5 and 3 give bp1 = 8, so
		// Hit runs.
		if (per == 1) {
			if (pp1 % 10 == 9 || bp1 % 10 == 9) {
				pp2 = pp1;
				bp2 = bp1;
				Stand ();
			} else if (pp1 % 10 == 7 && bp1 % 10 >= 6) {
				pp2 = pp1;
				bp2 = bp1;
				Stand ();
			} else if (pp1 % 10 == 7 && bp1 % 10 <= 5) {
				Hitb ();
			} else {
				Hit ();
			}
		}
	}

	void OnGUI () {
		if(SingletonMonoBehaviour<FadeManager>.Instance.IsFading()){
			return;
		}

		// The styles are rebuilt on each OnGUI call, so font sizes set below last only for this
		// call.
		buttonStyle = new GUIStyle("Button");
		boxStyle = new GUIStyle("Box");
		labelStyle = new GUIStyle("Label");
		
		// Layout is sized for a 768-pixel-high screen and scaled by rat; at 1080 pixels rat is
		// 1.40625, so an 80-point font becomes 112.
		float rat = Screen.height / 768.0f;
	
		if(plbetSwit){
			labelStyle.fontSize = (int)(80 * rat);
			GUI.Label(new Rect(227 * rat, 159 * rat, 1024 * rat, 120 * rat), "Place your bet. (10~)", labelStyle);
			
			// The four digits are multiplied by their place values, and the fifth box always shows
			// 0. Digits 1, 2, 3, 4 read as 12340 and give bettmp 12340; the most is 99990.
			bettmp = bet10000 * 10000 + bet1000 * 1000 + bet100 * 100 + bet10 * 10;
			
			boxStyle.fontSize = (int)(80 * rat);
			GUI.Box(new Rect(317 * rat, 339 * rat, 70 * rat, 90 * rat), bet10000.ToString(), boxStyle);
			GUI.Box(new Rect(397 * rat, 339 * rat, 70 * rat, 90 * rat), bet1000.ToString(), boxStyle);
			GUI.Box(new Rect(477 * rat, 339 * rat, 70 * rat, 90 * rat), bet100.ToString(), boxStyle);
			GUI.Box(new Rect(557 * rat, 339 * rat, 70 * rat, 90 * rat), bet10.ToString(), boxStyle);
			GUI.Box(new Rect(637 * rat, 339 * rat, 70 * rat, 90 * rat), "0", boxStyle);
		
			buttonStyle.fontSize = (int)(35 * rat);
			if(GUI.Button(new Rect(337 * rat, 279 * rat, 30 * rat, 50 * rat), "↑", buttonStyle)){if(bet10000 < 9){bet10000++;}}
			if(GUI.Button(new Rect(417 * rat, 279 * rat, 30 * rat, 50 * rat), "↑", buttonStyle)){if(bet1000 < 9){bet1000++;}}
			if(GUI.Button(new Rect(497 * rat, 279 * rat, 30 * rat, 50 * rat), "↑", buttonStyle)){if(bet100 < 9){bet100++;}}
			if(GUI.Button(new Rect(577 * rat, 279 * rat, 30 * rat, 50 * rat), "↑", buttonStyle)){if(bet10 < 9){bet10++;}}
		
			if(GUI.Button(new Rect(337 * rat, 439 * rat, 30 * rat, 50 * rat), "↓", buttonStyle)){if(bet10000 > 0){bet10000--;}}
			if(GUI.Button(new Rect(417 * rat, 439 * rat, 30 * rat, 50 * rat), "↓", buttonStyle)){if(bet1000 > 0){bet1000--;}}
			if(GUI.Button(new Rect(497 * rat, 439 * rat, 30 * rat, 50 * rat), "↓", buttonStyle)){if(bet100 > 0){bet100--;}}
			if(GUI.Button(new Rect(577 * rat, 439 * rat, 30 * rat, 50 * rat), "↓", buttonStyle)){if(bet10 > 0){bet10--;}}
		
			if(GUI.Button(new Rect(462 * rat, 500 * rat, 100 * rat, 50 * rat), "BET", buttonStyle)){
				// A stake above the chip count is cut to ChipsRefCut. A stake below the minimum of
				// 10 is raised to 10, or cut likewise when fewer than 10 chips are left.
				if(Mathf.Max(bettmp, 10) > SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef()){
					bet = SingletonMonoBehaviour<StatusManager>.Instance.ChipsRefCut();
				}else{
					if(bettmp < 10){
						bet = 10;
					}else{
						bet = bettmp;
					}
				}
				auSoc.PlayOneShot(chipSE);//効果音を鳴らす
				SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(-1 * bet);
				betSwit = true;
				plbetSwit = false;
				// When the stake used up every chip, the tie side bet is dropped so no tie stake
				// is asked for.
				if(SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef() == 0){
					tie = 0;
				}
				// With the tie side bet on, dealing waits for the tie stake screen, whose BET or
				// MAX button calls Deal.
				if(tie == 1){
					tiebetSwit = true;
				}else{
					Deal();
				}
			}
			
			buttonStyle.fontSize = (int)(15 * rat);
			if(GUI.Button(new Rect(382 * rat, 525 * rat, 50 * rat, 25 * rat), "MAX", buttonStyle)){
				// MAX stakes 100000, or ChipsRefCut when fewer chips are held.
				if(100000 > SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef()){
					bet = SingletonMonoBehaviour<StatusManager>.Instance.ChipsRefCut();
				}else{
					bet = 100000;
				}
				auSoc.PlayOneShot(chipSE);//効果音を鳴らす
				SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(-1 * bet);
				betSwit = true;
				plbetSwit = false;
				if(SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef() == 0){
					tie = 0;
				}
				if(tie == 1){
					tiebetSwit = true;
				}else{
					Deal();
				}
			}
		}
		
		if(tiebetSwit){
			labelStyle.fontSize = (int)(80 * rat);
			GUI.Label(new Rect(77 * rat, 159 * rat, 1024 * rat, 120 * rat), "Place your tie's bet. (10~)", labelStyle);
	
			// The tie stake starts from the digits left by the main stake entry.
			bettmp = bet10000 * 10000 + bet1000 * 1000 + bet100 * 100 + bet10 * 10;
            
			boxStyle.fontSize = (int)(80 * rat);
			GUI.Box(new Rect(317 * rat, 339 * rat, 70 * rat, 90 * rat), bet10000.ToString(), boxStyle);
			GUI.Box(new Rect(397 * rat, 339 * rat, 70 * rat, 90 * rat), bet1000.ToString(), boxStyle);
			GUI.Box(new Rect(477 * rat, 339 * rat, 70 * rat, 90 * rat), bet100.ToString(), boxStyle);
			GUI.Box(new Rect(557 * rat, 339 * rat, 70 * rat, 90 * rat), bet10.ToString(), boxStyle);
			GUI.Box(new Rect(637 * rat, 339 * rat, 70 * rat, 90 * rat), "0", boxStyle);
            
			buttonStyle.fontSize = (int)(35 * rat);
			if(GUI.Button(new Rect(337 * rat, 279 * rat, 30 * rat, 50 * rat), "↑", buttonStyle)){if(bet10000 < 9){bet10000++;}}
			if(GUI.Button(new Rect(417 * rat, 279 * rat, 30 * rat, 50 * rat), "↑", buttonStyle)){if(bet1000 < 9){bet1000++;}}
			if(GUI.Button(new Rect(497 * rat, 279 * rat, 30 * rat, 50 * rat), "↑", buttonStyle)){if(bet100 < 9){bet100++;}}
			if(GUI.Button(new Rect(577 * rat, 279 * rat, 30 * rat, 50 * rat), "↑", buttonStyle)){if(bet10 < 9){bet10++;}}
            
			if(GUI.Button(new Rect(337 * rat, 439 * rat, 30 * rat, 50 * rat), "↓", buttonStyle)){if(bet10000 > 0){bet10000--;}}
			if(GUI.Button(new Rect(417 * rat, 439 * rat, 30 * rat, 50 * rat), "↓", buttonStyle)){if(bet1000 > 0){bet1000--;}}
			if(GUI.Button(new Rect(497 * rat, 439 * rat, 30 * rat, 50 * rat), "↓", buttonStyle)){if(bet100 > 0){bet100--;}}
			if(GUI.Button(new Rect(577 * rat, 439 * rat, 30 * rat, 50 * rat), "↓", buttonStyle)){if(bet10 > 0){bet10--;}}
            
			if(GUI.Button(new Rect(462 * rat, 500 * rat, 100 * rat, 50 * rat), "BET", buttonStyle)){
				// Same limits as the main stake: raised to 10, or ChipsRefCut when above the chip
				// count.
				if(Mathf.Max(bettmp, 10) > SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef()){
					tiebet = SingletonMonoBehaviour<StatusManager>.Instance.ChipsRefCut();
				}else{
					if(bettmp < 10){
						tiebet = 10;
					}else{
						tiebet = bettmp;
					}
				}
				auSoc.PlayOneShot(chipSE);//効果音を鳴らす
				SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(-1 * tiebet);
				tiebetSwit = false;
				Deal();
			}
			
			buttonStyle.fontSize = (int)(15 * rat);
			if(GUI.Button(new Rect(382 * rat, 525 * rat, 50 * rat, 25 * rat), "MAX", buttonStyle)){
				if(100000 > SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef()){
					tiebet = SingletonMonoBehaviour<StatusManager>.Instance.ChipsRefCut();
				}else{
					tiebet = 100000;
				}
				auSoc.PlayOneShot(chipSE);//効果音を鳴らす
				SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(-1 * tiebet);
				tiebetSwit = false;
				Deal();
			}
		}

		if (chipSwit) {
			boxStyle.fontSize = (int)(30 * rat);
			GUI.Box(new Rect(50 * rat, 620 * rat, 230 * rat, 50 * rat), "Chips: " + SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef().ToString(), boxStyle);
		}

		if (betSwit) {
			boxStyle.fontSize = (int)(30 * rat);
			GUI.Box(new Rect(50 * rat, 500 * rat, 230 * rat, 50 * rat), "Bet: " + bet.ToString(), boxStyle);
		}

		if(winSwit)	{
			labelStyle.fontSize = (int)(80 * rat);
			GUI.Label(new Rect(400 * rat, 550 * rat, 1024 * rat, 120 * rat), "Win!!", labelStyle);
		}

		if(loseSwit)	{
			labelStyle.fontSize = (int)(80 * rat);
			GUI.Label(new Rect(400 * rat, 550 * rat, 1024 * rat, 120 * rat), "Lose...", labelStyle);
		}

		if(tieSwit)	{
			labelStyle.fontSize = (int)(80 * rat);
			GUI.Label(new Rect(400 * rat, 550 * rat, 1024 * rat, 120 * rat), "Tie!!", labelStyle);
		}
		
		// Player and Banker set side, the tie button toggles tie, and the ! labels mark the
		// current choices.
		if(sideSwit){
			labelStyle.fontSize = (int)(40 * rat);
			buttonStyle.fontSize = (int)(35 * rat);
			if (GUI.Button(new Rect(417 * rat, 219 * rat, 200 * rat, 40 * rat), "Player x1", buttonStyle)) {
				side = 1;
			}
			if (GUI.Button(new Rect(417 * rat, 269 * rat, 200 * rat, 40 * rat), "Banker x1", buttonStyle)) {
				side = 2;
			}
			if (GUI.Button(new Rect(417 * rat, 349 * rat, 200 * rat, 40 * rat), "Tie(side) x8", buttonStyle)) {
				if(tie == 0){
					tie = 1;
				}else{
					tie = 0;
				}
			}
			if(GUI.Button(new Rect(417 * rat, 459 * rat, 200 * rat, 40 * rat), "Next", buttonStyle)){
				sideSwit = false;
				plbetSwit = true;
			}
			// END clears the choices and leaves the table by loading GameScene1, with no result
			// screen.
			if(GUI.Button(new Rect(767 * rat, 620 * rat, 100 * rat, 50 * rat), "END", buttonStyle)){
				sideSwit = false;
				side = 1;
				tie = 0;
				chipSwit = false;
				SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel(SceneType.GameScene1, 1f);
			}

			if (side == 1) {
				GUI.Label(new Rect(627 * rat, 214 * rat, 1024 * rat, 120 * rat), "!", labelStyle);
			} else if (side == 2) {
				GUI.Label(new Rect(627 * rat, 264 * rat, 1024 * rat, 120 * rat), "!", labelStyle);
			}
			if (tie == 1) {
				GUI.Label(new Rect(627 * rat, 344 * rat, 1024 * rat, 120 * rat), "!", labelStyle);
			}
		}

		if(goSwit){
			labelStyle.fontSize = (int)(80 * rat);
			GUI.Label(new Rect(320 * rat, 159 * rat, 1024 * rat, 120 * rat), "Bankrupt...", labelStyle);
		}
	}

	void Deal(){
		// Trophies use the combined main and tie stake; a total of 12000 earns both bet1000 and
		// bet10000.
		if(bet + tiebet >= 1000){SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bet1000);}
		if(bet + tiebet >= 10000){SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bet10000);}
		if(bet + tiebet >= 100000){SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bet100000);}

		// The deck is shuffled before every deal.
		dMas.Shuffle();
		
		// Cards are drawn player, banker, player, banker. Player cards move to x = -2.7 and -2,
		// with a third at -1.3; banker cards move to 0.7 and 1.4, with a third at 2.1.
		pc1 = dMas.Draw(-18f, 1f, 0f, 180f, 0f, 0f);
		cMas.MoveCard(pc1, -2.7f, 0f, -0.5f);
		cMas.RearToFront(pc1, 0);
		
		bc1 = dMas.Draw(-17f, 1f, 0f, 180f, 0f, 0f);
		cMas.MoveCard(bc1, 0.7f, 0f, -0.5f);
		cMas.RearToFront(bc1, 0);

		pc2 = dMas.Draw(-16f, 1f, 0f, 180f, 0f, 0f);
		cMas.MoveCard(pc2, -2f, 0f, -0.5f);
		cMas.RearToFront(pc2, 0);
		
		bc2 = dMas.Draw(-15f, 1f, 0f, 180f, 0f, 0f);
		cMas.MoveCard(bc2, 1.4f, 0f, -0.5f);
		cMas.RearToFront(bc2, 0);

		// Only numbers below 10 add to the totals, so a card of 10 or more counts as zero.
		if(pc1.getNum() < 10){
			pp1 += pc1.getNum();	
		}	
		if(bc1.getNum() < 10){	
			bp1 += bc1.getNum();	
		}
		if(pc2.getNum() < 10){
			pp1 += pc2.getNum();	
		}
		if(bc2.getNum() < 10){
			bp1 += bc2.getNum();	
		}	
				
		// Setting per hands the rest of the hand to the next Update.
		per = 1;
	}
	
	void Hit(){
		pc3 = dMas.Draw(-17f, 1f, 0f, 180f, 0f, 0f);
		cMas.MoveCard(pc3, -1.3f, 0f, -0.5f);
		cMas.RearToFront(pc3, 0);

		// pp2 adds the third card under the same below-10 rule, while pp1 stays the two-card sum.
		if(pc3.getNum() < 10){
			pp2 = pp1 + pc3.getNum();			
		}else{
			pp2 = pp1;
		}
		// The banker's two-card total is tested mod 10 here. At 3, the banker draws unless the
		// player's third card is 8. At 4, 5 or 6, the banker draws only when that card is 7. In
		// every other case the banker stands.
		if(bp1 % 10 == 3 && pc3.getNum() != 8){
			bc3 = dMas.Draw(-18f, 1f, 0f, 180f, 0f, 0f);
			cMas.MoveCard(bc3, 2.1f, 0f, -0.5f);
			cMas.RearToFront(bc3, 0);
			if(bc3.getNum() < 10){
				bp2 = bp1 + bc3.getNum();			
			}else{
				bp2 = bp1;
			}
		}else if(bp1 % 10 == 4 && pc3.getNum() == 7){
			bc3 = dMas.Draw(-18f, 1f, 0f, 180f, 0f, 0f);
			cMas.MoveCard(bc3, 2.1f, 0f, -0.5f);
			cMas.RearToFront(bc3, 0);
			if(bc3.getNum() < 10){
				bp2 = bp1 + bc3.getNum();			
			}else{
				bp2 = bp1;
			}
		}else if(bp1 % 10 == 5 && pc3.getNum() == 7){
			bc3 = dMas.Draw(-18f, 1f, 0f, 180f, 0f, 0f);
			cMas.MoveCard(bc3, 2.1f, 0f, -0.5f);
			cMas.RearToFront(bc3, 0);
			if(bc3.getNum() < 10){
				bp2 = bp1 + bc3.getNum();			
			}else{
				bp2 = bp1;
			}
		}else if(bp1 % 10 == 6 && pc3.getNum() == 7){
			bc3 = dMas.Draw(-18f, 1f, 0f, 180f, 0f, 0f);
			cMas.MoveCard(bc3, 2.1f, 0f, -0.5f);
			cMas.RearToFront(bc3, 0);
			if(bc3.getNum() < 10){
				bp2 = bp1 + bc3.getNum();			
			}else{
				bp2 = bp1;
			}
		}else{
			// A banker that stands keeps its two-card sum. For example, a total of 4 with a player
			// third card of 5 takes this branch, so bp2 is always set before Stand.
			bp2 = bp1;
		}
		Stand();
	}

	void Hitb(){
		// Hitb is reached only from a player 7, so the player keeps the two-card sum and only the
		// banker draws.
		pp2 = pp1;	
		bc3 = dMas.Draw(-18f, 1f, 0f, 180f, 0f, 0f);	
		cMas.MoveCard(bc3, 2.1f, 0f, -0.5f);	
		cMas.RearToFront(bc3, 0);	
		if(bc3.getNum() < 10){	
			bp2 = bp1 + bc3.getNum();			
		}else{	
			bp2 = bp1;	
		}
		Stand();
	}
	
	void Stand () {
		auSoc.PlayOneShot(moveSE);//効果音を鳴らす
		// Scores are the final sums mod 10; pp2 19 and bp2 8 give 9 against 8, a player win.
		pp = pp2 % 10;
		bp = bp2 % 10;

		if (pp > bp) {
			if(side == 1){
				// The stake was taken when placed, so adding 2×bet returns it plus an equal win.
				SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(2 * bet);
				if(!SingletonMonoBehaviour<StatusManager>.Instance.GetFlag(StatusManager.TrophyName.bcWin)){SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bcWin);}
				winSwit = true;
			}else{
				// On a loss nothing is returned.
				bet = 0;
				loseSwit = true;
			}
		} else if (pp < bp) {
			if(side == 2){
				SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(2 * bet);
				if(!SingletonMonoBehaviour<StatusManager>.Instance.GetFlag(StatusManager.TrophyName.bcWin)){SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bcWin);}
				winSwit = true;
			}else{
				bet = 0;
				loseSwit = true;
			}
		} else if (pp == bp) {
			// On a tie with the side bet, the main stake is not returned. When the hands differ,
			// any tie stake placed is not returned either.
			if(tie == 1){
				// With the tie side bet on, a tie adds 9×tiebet. A tie stake of 100 adds 900.
				SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(9 * tiebet);
				if(!SingletonMonoBehaviour<StatusManager>.Instance.GetFlag(StatusManager.TrophyName.bcTieBet)){SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bcTieBet);}
				if(!SingletonMonoBehaviour<StatusManager>.Instance.GetFlag(StatusManager.TrophyName.bcWin)){SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bcWin);}
				tieSwit = true;
			}else{
				// Without the side bet, a tie returns the main stake.
				SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(1 * bet);
				tieSwit = true;
			}
		}

		// Round state is cleared here, including pp1 and bp1, which Deal adds into. The chip box
		// stays hidden until the click in Update turns chipSwit back on.
		bet = 0;
		tiebet = 0;
		tie = 0;
		side = 1;
		per = 0;
		pp1 = 0;
		pp2 = 0;
		bp1 = 0;
		bp2 = 0;
		betSwit = false;
		chipSwit = false;
	}
}
