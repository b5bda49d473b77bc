/*
 * Runs one blackjack table in which the player bets, is dealt two cards, hits, stands or doubles
 * down, and the dealer draws until reaching 17 or more, with extra payouts for special hands. Play
 * is driven by four frame counters that Update advances once per frame: dealCt staggers the
 * opening deal, ct delays the player check after a hit, dct delays each dealer check, and
 * collectCt clears the table after a result. The button handlers in OnGUI and the result methods
 * reset those counters. Deal, Hit and Stand draw cards from DeckMaster, animate them with
 * CardMaster and store their numbers in fields that PlayerPoint and dealerPoint score. Chips and
 * trophies go through the StatusManager singleton.
 */
using UnityEngine;

public class BlackjackGame : MonoBehaviour {
	
	/// <summary>
	/// Each counter starts at 99999, so none of its trigger values fires until a method sets it to
	/// zero or below. Update then adds one per frame while the counter is at or below its last
	/// trigger. The counters therefore count frames, not seconds, and stop one past that trigger.
	/// </summary>
	private float dealCt = 99999; //ディーラーのカードを配るタイミングを制御
	private float ct = 99999; //プレイヤーの行動待機タイマー
	private float dct = 99999; //ディーラーの行動待機タイマー
	private float collectCt = 99999; //場札、デッキを回収するタイマー

	private DeckMaster dMas;
	private CardMaster cMas;

	/// <summary>
	/// Player card slots. Slot n is filled once pCd reaches n. Slots above pCd keep the previous
	/// round's objects, which were already destroyed, so they are only touched under pCd guards.
	/// </summary>
	private CardInfo card_p1;
	private CardInfo card_p2;
	private CardInfo card_p3;
	private CardInfo card_p4;
	private CardInfo card_p5;
	private CardInfo card_p6;

	/// <summary>
	/// Dealer card slots, filled by Stand as dCd climbs from 3 to 10. Slots 1 and 2 come from Deal.
	/// </summary>
	private CardInfo card_d1;
	private CardInfo card_d2;
	private CardInfo card_d3;
	private CardInfo card_d4;
	private CardInfo card_d5;
	private CardInfo card_d6;
	private CardInfo card_d7;
	private CardInfo card_d8;
	private CardInfo card_d9;
	private CardInfo card_d10;

	/// <summary>
	/// Raw card numbers from getNum: 1 is an ace and 10 or more scores as ten. Zero marks an empty
	/// slot and adds nothing, so these fields are zeroed at collection or the next hand would score
	/// stale cards.
	/// </summary>
	private float num_p1;
	private float num_p2;
	private float num_p3;
	private float num_p4;
	private float num_p5;
	private float num_p6;

	private float num_d1;
	private float num_d2;
	private float num_d3;
	private float num_d4;
	private float num_d5;
	private float num_d6;
	private float num_d7;
	private float num_d8;
	private float num_d9;
	private float num_d10;

	/// <summary>
	/// pCd is the player's card count. dCd starts at 1 after Deal even though two dealer cards are
	/// out, so the first Stand lands on case 2 and turns the second card instead of drawing.
	/// </summary>
	private float pCd;
	private float dCd;

	/// <summary>
	/// Written as side effects of PlayerPoint and dealerPoint. The dealer check compares dlPoint
	/// with whatever plPoint the player's last scoring left, which can be the two-card total from
	/// the opening check.
	/// </summary>
	private float plPoint;
	private float dlPoint;

	private float bet = 0;

	/// <summary>
	/// Digits 0 to 9 set by the arrow buttons. They are never reset, so the next round starts from
	/// the same digits.
	/// </summary>
	private float bet10000 = 0;
	private float bet1000 = 0;
	private float bet100 = 0;
	private float bet10 = 0;
	private float bettmp = 0;

	private GUIStyle buttonStyle;
	private GUIStyle boxStyle;
	private GUIStyle labelStyle;

	private bool chipSwit = true;//チップ表示の条件(破産表示がされるまで表示する)

	private bool plbetSwit = true;//賭けボタン表示の条件
	private bool plBustSwit = false;//プレイヤーバストボタン表示の条件
	private bool betSwit = false;//掛け金表示の条件
	private bool ActSwit = false;//プレイヤー行動表示の条件
	/// <summary>
	/// Shared scratch flag, cleared and set by both scoring methods.
	/// </summary>
	private bool Ace = false;
	private bool DD = false;

	//リザルト表示用のフラグ
	private bool winSwit;
	private bool loseSwit;
	private bool pushSwit;
	private bool bjSwit;
	private bool sixSwit;
	private bool rcpSwit;
	private bool pbjSwit;
	private bool th7Swit;
	private bool goSwit = false;

	public AudioClip moveSE;
	public AudioClip chipSE;
	private AudioSource auSoc;

	/// <summary>
	/// Fixed-size scratch arrays, 6 and 10 long, that the scoring loops read from. pc and dc are
	/// their loop indices, kept as fields.
	/// </summary>
	private float[] plCardNum;
	private float[] dlCardNum;
	private float cd;
	private float retn_p;
	private float retn_d;
	private int pc;
	private int dc;
	
	SaveLoadController save = new SaveLoadController();

	// Use this for initialization
	void Start () 
	{
		// Start needs DeckMaster, CardMaster and AudioSource on the same GameObject, because every
		// later call uses them without a null check.
		dMas = this.GetComponent<DeckMaster>();
		cMas = this.GetComponent<CardMaster>();
		auSoc = this.gameObject.GetComponent<AudioSource>();
		plCardNum = new float[6];
		dlCardNum = new float[10];
	}
	
	void Update () 
	{
		// goSwit is set only at collection when the chips have run out. After that, any left click
		// leaves the table.
		if(goSwit == true)
		{
			if (Input.GetMouseButtonDown(0)) {
				SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel(SceneType.GameScene1, 1.0f);
			}
		}

		//カードの配布
		if(dealCt == 0)
		{
			// The four opening cards go out 30 frames apart, alternating player and dealer, from
			// the positions Deal drew them at.
			cMas.MoveCard(card_p1, 0, 0, 1);
			auSoc.PlayOneShot(moveSE);
		}
		if(dealCt == 30)
		{
			cMas.MoveCard(card_d1, 0, 0.01f, 3.5f);
			auSoc.PlayOneShot(moveSE);
		}
		if(dealCt == 60)
		{
			cMas.MoveCard(card_p2, 0.1f, 0.01f, 1.15f);
			auSoc.PlayOneShot(moveSE);
		}
		if(dealCt == 90)
		{
			cMas.MoveCard(card_d2, -0.7f, 0, 3.5f);
			auSoc.PlayOneShot(moveSE);
		}
		// At frame 120 the player's first two cards are scored by themselves, with zeros for the
		// empty slots. A return of 2 means exactly 21.
		if(dealCt == 120)//スタート時にブラックジャックか判定
		{
			if(PlayerPoint(num_p1,num_p2,0,0,0,0) == 2)
			{
				// Both cards are spades and one has number 11. Because the hand already totals 21,
				// the other card must be an ace.
				if (card_p1.getMark() == "S" && card_p2.getMark() == "S" && (card_p1.getNum() == 11 || card_p2.getNum() == 11))//スペードだけのブラックジャック
				{
					PureBlackJack();
				}
				else if((num_d1 == 1 && (num_d2 == 10 ||  num_d2 == 11 ||  num_d2 == 12 ||  num_d2 == 13) ) || (num_d2 == 1 && (num_d1 == 10 ||  num_d1 == 11 ||  num_d1 == 12 ||  num_d1 == 13) ))//ブラックジャック同士
				{
					// The dealer also holds an ace with a ten-value card. Stand reveals the hidden
					// card and the dealer check then sees 21 equal to plPoint, so the hand ends as
					// a Push.
					Stand();
				}
				else
				{
					BlackJack();
				}
			}
			else if((num_d1 == 1 && (num_d2 == 10 ||  num_d2 == 11 ||  num_d2 == 12 ||  num_d2 == 13) ) || (num_d2 == 1 && (num_d1 == 10 ||  num_d1 == 11 ||  num_d1 == 12 ||  num_d1 == 13) ))//ディーラープッシュ判定
			{
				// The dealer has blackjack and the player does not. Stand reveals it, and the
				// dealer check finds plPoint below 21 and calls Lose.
				Stand();
			}
			else
			{
				// Neither side has blackjack, so the HIT, STAND and DOUBLE DOWN buttons are shown.
				ActSwit = true;
			}
		}
		
		// Stops at 121, so the deal steps above each run once per Deal.
		if(dealCt <= 120)
		{
			dealCt ++;
		}
		
		//プレイヤー判定
		if(ct == 20)
		{
			//プレイヤー側の枚数により分岐
		     switch((int)pCd)
			{
			case 3:
				// Three cards: this is the only count that can follow a double down. A total under
				// 21 then stands automatically, because a double down takes exactly one card.
				switch((int)PlayerPoint(num_p1,num_p2,num_p3,num_p4,num_p5,num_p6))
				{
				case 0:
					if(DD)
						Stand();
					else
						ActSwit = true;
					break;
				case 1:
					Bust();
					break;
				case 2:
					// The raw numbers, not the scores, must sum to 21 with product 6·7·8 = 336.
					// The only triple in 1..13 that does this is 6, 7, 8 in any order.
					if( num_p1 + num_p2 + num_p3 == 21 && num_p1 * num_p2 * num_p3 == 336)
					{
						SixSevenEight();
					}
					else if( num_p1 + num_p2 + num_p3 == 21 && num_p1 * num_p2 * num_p3 == 343)
					{
						// 343 is 7³, and with a sum of 21 this matches only 7, 7, 7.
						ThreeSeven();
					}
					else
					{
						Stand();
					}
					break;
				}
				break;
				
			case 6:
				// A sixth card that does not bust always pays SixUnder, whether under 21 or
				// exactly 21. Every outcome here ends the round, so Hit never needs a seventh
				// slot.
				switch((int)PlayerPoint(num_p1,num_p2,num_p3,num_p4,num_p5,num_p6))
				{
				case 0:
					SixUnder();
					break;
				case 1:
					Bust();
					break;
				case 2:
					SixUnder();
					break;
				}
				break;
				
			default:
				// Four or five cards: keep acting under 21, bust over 21, or stand on exactly 21.
				switch((int)PlayerPoint(num_p1,num_p2,num_p3,num_p4,num_p5,num_p6))
				{
				case 0:
					ActSwit = true;
					break;
				case 1:
					Bust();
					break;
				case 2:
					Stand();
					break;
				}
				break;
			}
		}
		
		if(ct <= 20)
		{
			ct ++;
		}
		
		//ディーラー判定
		if(dct == 20)
		{
			//ディーラー側の枚数により分岐
		     switch((int)dealerPoint(num_d1,num_d2,num_d3,num_d4,num_d5,num_d6,num_d7,num_d8,num_d9,num_d10))
			{
			// Dealer under 17: Stand draws the next card and resets dct, so this check repeats 20
			// frames later.
			case 0:
				Stand();
				break;
			// The dealer went over 21. The player reached this check without busting, so the
			// player wins.
			case 1:
				Win();
				break;
			
			case 2:
				// The dealer has 17 to 21. The result comes from comparing it with plPoint from
				// the player's last scoring. For example, 19 against 18 gives Lose.
				if(plPoint > dlPoint)
					Win();
				else if(plPoint < dlPoint)
					Lose();
				else
					Push();
				break;
			}
		}
		
		//プレイヤー・ディーラーの判定
		if(dct <= 20)
		{
			dct ++;
		}
			
		//場札を整理する
		if(collectCt == 240)
		{
			// Player cards move away at frame 240 and dealer cards at 260, and all of them are
			// destroyed at 280. The guards follow pCd and dCd so that only cards drawn this round
			// are touched.
			auSoc.PlayOneShot(moveSE);
			cMas.MoveCard(card_p1, 0, 0.5f, 7);
			cMas.MoveCard(card_p2, 0, 0.5f, 7);
			if(pCd >= 3)
				cMas.MoveCard(card_p3, 0, 0.5f, 7);
			if(pCd >= 4)
				cMas.MoveCard(card_p4, 0, 0.5f, 7);
			if(pCd >= 5)
				cMas.MoveCard(card_p5, 0, 0.5f, 7);
			if(pCd >= 6)
				cMas.MoveCard(card_p6, 0, 0.5f, 7);
		}
		if(collectCt == 260)
		{
			auSoc.PlayOneShot(moveSE);
			cMas.MoveCard(card_d1, 0, 0.5f, 7);
			cMas.MoveCard(card_d2, 0, 0.5f, 7);
			if(dCd >= 3)
				cMas.MoveCard(card_d3, 0, 0.5f, 7);
			if(dCd >= 4)
				cMas.MoveCard(card_d4, 0, 0.5f, 7);
			if(dCd >= 5)
				cMas.MoveCard(card_d5, 0, 0.5f, 7);
			if(dCd >= 6)
				cMas.MoveCard(card_d6, 0, 0.5f, 7);
			if(dCd >= 7)
				cMas.MoveCard(card_d7, 0, 0.5f, 7);
			if(dCd >= 8)
				cMas.MoveCard(card_d8, 0, 0.5f, 7);
			if(dCd >= 9)
				cMas.MoveCard(card_d9, 0, 0.5f, 7);
			if(dCd >= 10)
				cMas.MoveCard(card_d10, 0, 0.5f, 7);
		}
		
		//場札・デッキを回収する
		if(collectCt == 280)
		{
            // Clearing every result flag here removes the result label before the next bet screen
            // appears.
            DD = false;
			winSwit = false;
			loseSwit = false;
			pushSwit = false;
			bjSwit = false;
			pbjSwit = false;
			sixSwit = false;
			rcpSwit = false;
			th7Swit = false;
			
            plBustSwit = false;
			
            // Zeroing each num field after destroying its card keeps old numbers out of the next
            // round's scoring, since the scoring methods always read all slots.
            Destroy(card_p1.getBody().gameObject);
            num_p1 = 0;
            Destroy(card_p2.getBody().gameObject);
            num_p2 = 0;
            
            if(pCd >= 3)
            {
               Destroy(card_p3.getBody().gameObject);
               num_p3 = 0;
            }
            if(pCd >= 4)
            {
               Destroy(card_p4.getBody().gameObject);
               num_p4 = 0;
            }
            if(pCd >= 5)
            {
               Destroy(card_p5.getBody().gameObject);
               num_p5 = 0;
            }
            if(pCd >= 6)
            {
               Destroy(card_p6.getBody().gameObject);
               num_p6 = 0;
            }
            
			
            Destroy(card_d1.getBody().gameObject);
            num_d1 = 0;
            Destroy(card_d2.getBody().gameObject);
            num_d2 = 0;
            
            if(dCd >= 3)
            {
                Destroy(card_d3.getBody().gameObject);
                num_d3 = 0;
            }
            if(dCd >= 4)
            {
                Destroy(card_d4.getBody().gameObject);
                num_d4 = 0;
            }
            if(dCd >= 5)
            {
                Destroy(card_d5.getBody().gameObject);
                num_d5 = 0;
            }
            if(dCd >= 6)
            {
                Destroy(card_d6.getBody().gameObject);
                num_d6 = 0;
            }
            if(dCd >= 7)
            {
                Destroy(card_d7.getBody().gameObject);
                num_d7 = 0;
            }
            if(dCd >= 8)
            {
                Destroy(card_d8.getBody().gameObject);
                num_d8 = 0;
            }
            if(dCd >= 9)
            {
                Destroy(card_d9.getBody().gameObject);
                num_d9 = 0;
            }
            if(dCd >= 10)
            {
                Destroy(card_d10.getBody().gameObject);
                num_d10 = 0;
            }
			
			// With five or fewer chips left by ChipsRefCut, the chip box and bet screen are
			// replaced by the bankrupt message and the click-to-leave state.
			if(SingletonMonoBehaviour<StatusManager>.Instance.ChipsRefCut() <= 5)
			{
				chipSwit = false;
				goSwit = true;
			}
			else
			{
				plbetSwit = true;
			}
		}
		// Stops at 281, so each collect step runs once per result.
		if(collectCt <= 280)
		{
			collectCt ++;
		}
		
	}
	
	
	void OnGUI()
	{
		// Nothing is drawn and no button can be pressed while a scene fade is running.
		if (SingletonMonoBehaviour<FadeManager>.Instance.IsFading ())
			return;
		
		// The styles are rebuilt on every GUI pass, so font sizes and colours set below last only
		// for the current pass.
		buttonStyle = new GUIStyle("Button");
		boxStyle = new GUIStyle("Box");
		labelStyle = new GUIStyle ("Label");
		
		float factor;
		// Every rect and font is laid out for a 768-pixel-tall screen and scaled by height. At
		// 1080 pixels, factor is 1.40625 and a 30-point font becomes 42.
		factor = (Screen.height)/768f;
		if(chipSwit)//破産表示がされてしまうので
		{
			boxStyle.fontSize = (int)(30f * factor);
			GUI.Box(new Rect(50f * factor,620f * factor, 230f * factor, 50f * factor), "Chips: " + SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef().ToString(), boxStyle);
		}
		if(betSwit)
		{
			boxStyle.fontSize = (int)(30f * factor);
			GUI.Box(new Rect(50f * factor,500f * factor, 230f * factor, 50f * factor), "Bet: " + bet.ToString(), boxStyle);
		}
		if(plbetSwit)
		{
			//賭け方の説明表示
			labelStyle.fontSize = (int)(80f * factor);
			GUI.Label(new Rect(227f * factor, 159f * factor, 1024f * factor, 120f * factor), "Place your bet. (10~)" , labelStyle);

			//賭け金
			bettmp =bet10000 * 10000 + bet1000 * 1000 + bet100 * 100 + bet10 * 10;

			//賭け金表示欄
			boxStyle.fontSize = (int)(80f * factor);
			// bettmp is rebuilt from the digits on every pass. For example, digits 0, 1, 5, 0 give
			// 1500. The fifth box is a fixed ones digit, so bets move in steps of ten, up to
			// 99990.
			GUI.Box(new Rect(317f * factor,339f * factor, 70f * factor, 90f * factor), bet10000.ToString(), boxStyle);
			GUI.Box(new Rect(397f * factor,339f * factor, 70f * factor, 90f * factor), bet1000.ToString(), boxStyle);
			GUI.Box(new Rect(477f * factor,339f * factor, 70f * factor, 90f * factor), bet100.ToString(), boxStyle);
			GUI.Box(new Rect(557f * factor,339f * factor, 70f * factor, 90f * factor), bet10.ToString(), boxStyle);
			GUI.Box(new Rect(637f * factor,339f * factor, 70f * factor, 90f * factor), "0", boxStyle);
			
			//賭け金調整ボタン
			buttonStyle.fontSize = (int)(35f * factor);
			// Each arrow clamps its digit to 0..9, so no press can carry into the next digit.
			if(GUI.Button(new Rect(337f * factor,279f * factor, 30f * factor, 50f * factor), "↑", buttonStyle))
			{
				if(bet10000 < 9)
					bet10000 ++;
			}
			if(GUI.Button(new Rect(417f * factor,279f * factor, 30f * factor, 50f * factor), "↑", buttonStyle))
			{
				if(bet1000 < 9)
					bet1000 ++;
			}
			if(GUI.Button(new Rect(497f * factor,279f * factor, 30f * factor, 50f * factor), "↑", buttonStyle))
			{
				if(bet100 < 9)
					bet100 ++;
			}
			if(GUI.Button(new Rect(577f * factor,279f * factor, 30f * factor, 50f * factor), "↑", buttonStyle))
			{
				if(bet10 < 9)
					bet10 ++;
			}
			if(GUI.Button(new Rect(337f * factor,439f * factor, 30f * factor, 50f * factor), "↓", buttonStyle))
			{
				if(bet10000 > 0)
					bet10000 --;
			}
			if(GUI.Button(new Rect(417f * factor,439f * factor, 30f * factor, 50f * factor), "↓", buttonStyle))
			{
				if(bet1000 > 0)
					bet1000 --;
			}
			if(GUI.Button(new Rect(497f * factor,439f * factor, 30f * factor, 50f * factor), "↓", buttonStyle))
			{
				if(bet100 > 0)
					bet100 --;
			}
			if(GUI.Button(new Rect(577f * factor,439f * factor, 30f * factor, 50f * factor), "↓", buttonStyle))
			{
				if(bet10 > 0)
					bet10 --;
			}
			//賭けるボタン
			if(GUI.Button(new Rect(462f * factor,500f * factor, 100f * factor, 50f * factor), "BET", buttonStyle))
			{
				// A bet above the chip count is lowered to all chips, and anything under 10
				// becomes 10, unless fewer than 10 chips are left.
				if(Mathf.Max(bettmp, 10) > SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef())
				{
					// For example, with 7 chips and digits all zero, Max gives 10, which is more
					// than 7, so the player bets everything ChipsRefCut reports.
					bet = SingletonMonoBehaviour<StatusManager>.Instance.ChipsRefCut();
				}
				else if(bettmp < 10)
				{
					bet = 10;
				}
				else
				{
					bet = bettmp;
				}
				auSoc.PlayOneShot(chipSE);
				// The stake leaves the chip count before any card is dealt. Payouts later return
				// the stake along with the winnings, which is why Win adds twice the bet.
				SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(-1 * bet);
				Deal();
				betSwit = true;
				plbetSwit = false;
			}
			if(GUI.Button(new Rect(767f * factor,620f * factor, 100f * factor, 50f * factor), "END", buttonStyle))
			{
				SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel(SceneType.GameScene1, 1.0f);
			}
			buttonStyle.fontSize = (int)(15f * factor);
			if(GUI.Button(new Rect(382f * factor,525f * factor, 50f * factor, 25f * factor), "MAX", buttonStyle))
			{
				// MAX ignores the digit boxes. It bets 100000, or all chips when fewer are held,
				// and then deals just like BET.
				if(100000 > SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef())
				{
					bet = SingletonMonoBehaviour<StatusManager>.Instance.ChipsRefCut();
				}
				else
				{
					bet = 100000;
				}
				auSoc.PlayOneShot(chipSE);
				SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(-1 * bet);
				Deal();
				betSwit = true;
				plbetSwit = false;
			}
		}
		
		
		if(ActSwit)
		{
			//ゲームの進行ボタン
			buttonStyle.fontSize = (int)(35f * factor);
			if(GUI.Button(new Rect(567f * factor,620f * factor, 100f * factor, 50f * factor), "HIT", buttonStyle))
			{
				Hit();
				ActSwit = false;
			}
			if(GUI.Button(new Rect(567f * factor,690f * factor, 150f * factor, 50f * factor), "STAND", buttonStyle))
			{
				Stand();
				ActSwit = false;
			}
			// Offered only on the first two cards and only when the chips can cover a second equal
			// stake. Because the Button call comes last in the condition, the button is not drawn
			// at all otherwise.
			if(pCd == 2 && bet <= SingletonMonoBehaviour<StatusManager>.Instance.ChipsRefCut() && GUI.Button(new Rect(687f * factor,620f * factor, 300f * factor, 50f * factor), "DOUBLE DOWN", buttonStyle))
			{
				SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(-1 * bet);
				bet *= 2;
				DD = true;
				Hit();
				ActSwit = false;
			}
		}
		
		if(plBustSwit)
		{
			labelStyle.fontSize = (int)(80f * factor);
			// The colour goes back to white after each label so that later labels in the same pass
			// are not tinted.
			labelStyle.normal.textColor = Color.red;
			GUI.Label(new Rect(620f * factor, 520f * factor,  500f * factor, 100f * factor), "BUST" , labelStyle);
			labelStyle.normal.textColor = Color.white;
		}
		
		if(winSwit)
		{
			labelStyle.fontSize = (int)(80f * factor);
			labelStyle.normal.textColor = Color.cyan;
			GUI.Label(new Rect(620f * factor, 520f * factor,  500f * factor, 100f * factor), "WIN" , labelStyle);
			labelStyle.normal.textColor = Color.white;
		}
		if(pushSwit)
		{
			labelStyle.fontSize = (int)(80f * factor);
			labelStyle.normal.textColor = Color.yellow;
			GUI.Label(new Rect(620f * factor, 520f * factor,  500f * factor, 100f * factor), "PUSH" , labelStyle);
			labelStyle.normal.textColor = Color.white;
		}
		if(loseSwit)
		{
			labelStyle.fontSize = (int)(80f * factor);
			labelStyle.normal.textColor = Color.red;
			GUI.Label(new Rect(620f * factor, 520f * factor,  500f * factor, 100f * factor), "LOSE" , labelStyle);
			labelStyle.normal.textColor = Color.white;
		}
		
		if(bjSwit)//ブラックジャック文面表示
		{
			labelStyle.fontSize = (int)(80f * factor);
			labelStyle.normal.textColor = Color.magenta;
			GUI.Label(new Rect(580f * factor, 520f * factor,  1024f * factor, 100f * factor), "Black Jack!!" , labelStyle);
			labelStyle.normal.textColor = Color.white;
		}
		if(pbjSwit)
		{
			labelStyle.fontSize = (int)(80f * factor);
			labelStyle.normal.textColor = Color.magenta;
			GUI.Label(new Rect(580f * factor, 520f * factor,  1024f * factor, 200f * factor), "    Pure\nBlack Jack!!" , labelStyle);
			labelStyle.normal.textColor = Color.white;
		}
		if(sixSwit)
		{
			labelStyle.fontSize = (int)(80f * factor);
			labelStyle.normal.textColor = Color.magenta;
			GUI.Label(new Rect(600f * factor, 520f * factor,  1024f * factor, 100f * factor), "6 Under!!" , labelStyle);
			labelStyle.normal.textColor = Color.white;
		}
		if(rcpSwit)
		{
			labelStyle.fontSize = (int)(80f * factor);
			labelStyle.normal.textColor = Color.magenta;
			GUI.Label(new Rect(600f * factor, 520f * factor,  1024f * factor, 120f * factor), "6, 7, 8!!" , labelStyle);
			labelStyle.normal.textColor = Color.white;
		}
		if(th7Swit)
		{
			labelStyle.fontSize = (int)(80f * factor);
			labelStyle.normal.textColor = Color.magenta;
			GUI.Label(new Rect(600f * factor, 520f * factor,  1024f * factor, 120f * factor), "7, 7, 7!!" , labelStyle);
			labelStyle.normal.textColor = Color.white;
		}
		if(goSwit)
		{
			labelStyle.fontSize = (int)(80f * factor);
			GUI.Label(new Rect(320f * factor, 159f * factor, 1024f * factor, 120f * factor), "Bankrupt..." , labelStyle);
		}
	}
	
	//カードの配布
	void Deal()
	{
			// The thresholds stack, so a MAX bet of 100000 grants all three bet trophies in one
			// deal.
			if(bet >= 1000)
			{
				SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bet1000);
			}
			if(bet >= 10000)
			{
				SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bet10000);
			}
			if(bet >= 100000)
			{
				SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bet100000);
			}
			
		// All four cards are drawn and scored at once. Update only animates them later, so the
		// blackjack check at frame 120 already has every number it needs.
		dMas.Shuffle();//デッキをシャッフル
		card_p1 = dMas.Draw(0f, 0.5f, 7, 0, 0, 0);
		num_p1 = card_p1.getNum();
		card_d1 = dMas.Draw(0f, 0.5f, 7, 0, 0, 0);
		num_d1 = card_d1.getNum();
		card_p2 = dMas.Draw(0f, 0.5f, 7, 0, 0, 0);
		num_p2 = card_p2.getNum();
		// The second dealer card is drawn with 180 in its last argument. It is the card that
		// RearToFront later turns when the dealer's hand is revealed.
		card_d2 = dMas.Draw(0f, 0.5f, 7, 0, 0, 180);
		num_d2 = card_d2.getNum();
		pCd = 2;
		// Setting dealCt to 0 starts the deal sequence in Update.
		dCd = 1;
		dealCt = 0;
	}
	
	//プレイヤーのヒット
	void Hit()
	{
        // Hit draws into the slot matching the new count and fans each card further out. The check
        // 20 frames later, set by ct, decides whether the player may act again.
        pCd ++;
        
        if(pCd == 3)
        {
            card_p3 = dMas.Draw(0f, 0.5f, 7, 0, 0, 0);
            num_p3 = card_p3.getNum();
            cMas.MoveCard(card_p3, 0.2f, 0.02f, 1.3f);
			auSoc.PlayOneShot(moveSE);
        }
        
        if(pCd == 4)
        {
            card_p4 = dMas.Draw(0f, 0.5f, 7, 0, 0, 0);
            num_p4 = card_p4.getNum();
            cMas.MoveCard(card_p4, 0.3f, 0.03f, 1.45f);
			auSoc.PlayOneShot(moveSE);
        }
        
        if(pCd == 5)
        {
            card_p5 = dMas.Draw(0f, 0.5f, 7, 0, 0, 0);
            num_p5 = card_p5.getNum();
            cMas.MoveCard(card_p5, 0.4f, 0.04f, 1.6f);
			auSoc.PlayOneShot(moveSE);
        }
        
        if(pCd == 6)
        {
            card_p6 = dMas.Draw(0f, 0.5f, 7, 0, 0, 0);
            num_p6 = card_p6.getNum();
            cMas.MoveCard(card_p6, 0.5f, 0.05f, 1.75f);
			auSoc.PlayOneShot(moveSE);
        }
		ct = 0;
	}
	
	//プレイヤーのポイント計算
	private float PlayerPoint(float n1,float n2,float n3,float n4,float n5,float n6)
	{
		// Scores up to six raw card numbers and returns 0 under 21, 1 over 21 and 2 at exactly 21.
		// It also leaves the total in plPoint.
		plPoint = 0;
		plCardNum[0] = n1;
		plCardNum[1] = n2;
		plCardNum[2] = n3;
		plCardNum[3] = n4;
		plCardNum[4] = n5;
		plCardNum[5] = n6;
		Ace = false;
		
		for(pc = 0; pc < 6; pc++)
		{
			if(plCardNum[pc] >= 10)
			{
				plPoint += 10;
			}
			else if(plCardNum[pc] == 1)
			{
				Ace = true;
				plPoint += 1;
			}
			else
			{
				plPoint += plCardNum[pc];
			}
		}
		// At most one ace is raised to 11, and only if that keeps the total at or under 21. For
		// example, ace and 7 give 8 + 10 = 18, and ace, ace, 9 give 11 + 10 = 21.
		if(Ace)
		{
			if(plPoint <= 11)
			{
				plPoint += 10;
			}
		}
		if(plPoint < 21)
		{
			retn_p = 0;
		}
		else if(plPoint > 21)
		{
			retn_p = 1;
		}
		else
		{
			retn_p = 2;
		}
		
		return retn_p;
	}
	
	//ディーラーのポイント計算
	private float dealerPoint(float n1,float n2,float n3,float n4,float n5,float n6,float n7
									,float n8,float n9,float n10)
	{
		// Same counting as PlayerPoint over ten slots, but it returns 0 under 17, 2 for 17 to 21
		// and 1 over 21, so the dealer stands on 17 including a soft 17 such as ace and 6.
		dlPoint = 0;
		dlCardNum[0] = n1;
		dlCardNum[1] = n2;
		dlCardNum[2] = n3;
		dlCardNum[3] = n4;
		dlCardNum[4] = n5;
		dlCardNum[5] = n6;
		dlCardNum[6] = n7;
		dlCardNum[7] = n8;
		dlCardNum[8] = n9;
		dlCardNum[9] = n10;
		Ace = false;
		
		for(dc = 0; dc < 10; dc++)
		{
			if(dlCardNum[dc] >= 10)
			{
				dlPoint += 10;
			}
			else if(dlCardNum[dc] == 1)
			{
				Ace = true;
				dlPoint += 1;
			}
			else
			{
				dlPoint += dlCardNum[dc];
			}
		}
		if(Ace)
		{
			if(dlPoint <= 11)
			{
				dlPoint += 10;
			}
		}
		if(dlPoint > 21)
		{
			retn_d = 1;
		}
		else if(dlPoint >= 17 && dlPoint <= 21)
		{
			retn_d = 2;
		}
		else
		{
			retn_d = 0;
		}
		
		return retn_d;
	}
	
	//バスト（自爆）
	private void Bust()
	{
		// Each result that ends before the dealer plays turns the hidden dealer card here, because
		// Stand never runs in those cases.
		cMas.RearToFront(card_d2, 8);
		auSoc.PlayOneShot(moveSE);
        plBustSwit = true;
		betSwit = false;
		collectCt = 0;
	}

	//プレイヤーの勝ち
	private void Win()//配当計算
	{
		
		// Win returns the stake plus an equal amount. For example, a bet of 100 adds 200.
		SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(bet * 2);
		SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bjWin);
		
		winSwit = true;
		betSwit = false;
		collectCt = 0;
	}
		
	//プレイヤーの負け
	private void Lose()
	{
		loseSwit = true;
		betSwit = false;
		collectCt = 0;
	}
		
	//引き分け
	private void Push()//賭け金戻す
	{
		// Push refunds only the stake that was taken at bet time.
		SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(bet);
		
		pushSwit = true;
		betSwit = false;
		collectCt = 0;
	}
		
	//ブラックジャック
	private void BlackJack()//配当計算
	{
		cMas.RearToFront(card_d2, 8);
		auSoc.PlayOneShot(moveSE);
		// A bet of 100 returns 250: the stake plus 1.5 times the bet.
		SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(bet * 2.5f);
		
		SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bjWin);
		SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bjBrackJack);
		
		bjSwit = true;
		betSwit = false;
		collectCt = 0;
	}
	
	
	//スーツが揃ったブラックジャック
	private void PureBlackJack()//配当計算
	{
		cMas.RearToFront(card_d2, 8);
		auSoc.PlayOneShot(moveSE);
		// A bet of 100 returns 1500.
		SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(bet * 15);
		SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bjWin);
		SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bjBrackJack);
		SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bjPureBJ);
		
		pbjSwit = true;
		betSwit = false;
		collectCt = 0;
	}
	
	//プレイヤー6枚以下
	private void SixUnder()//配当計算
	{
		cMas.RearToFront(card_d2, 8);
		auSoc.PlayOneShot(moveSE);
		// Pays eight times the stake, stake included.
		SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(bet * 8);
		SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bjWin);
		SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bj6Under);
		
		sixSwit = true;
		betSwit = false;
		collectCt = 0;
	}
	
	//6, 7, 8
	private void SixSevenEight()
	{
		cMas.RearToFront(card_d2, 8);
		auSoc.PlayOneShot(moveSE);
		// Pays five times the stake, stake included.
		SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(bet * 5);
		SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bjWin);
		SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bj678);
		
		rcpSwit = true;
		betSwit = false;
		collectCt = 0;
	}
	
	//7, 7, 7
	private void ThreeSeven()
	{
		cMas.RearToFront(card_d2, 8);
		auSoc.PlayOneShot(moveSE);
		// Pays ten times the stake, stake included.
		SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(bet * 10);
		SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bjWin);
		SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.bj777);
		
		th7Swit = true;
		betSwit = false;
		collectCt = 0;
	}
		
	//ドロー終了フラグ（スタンド）
	private void Stand()
	{
        // Stand drives the dealer. The player's stand and every dealer check under 17 call it
        // again, and each call takes dCd one step further: case 2 reveals the hidden card and
        // cases 3 to 10 draw a new card. Past 10 nothing happens.
        dCd ++;
        switch((int)dCd)
        {
            case 2:
               cMas.RearToFront(card_d2, 8);
				auSoc.PlayOneShot(moveSE);
               // Starting at -50 delays the first dealer check by 70 frames instead of 20, which
               // leaves time for the reveal animation.
               dct = -50;
               break;

            case 3:
               card_d3 = dMas.Draw(0f, 0.5f, 7, 0, 0, 0);
               num_d3 = card_d3.getNum();
               cMas.MoveCard(card_d3, 0.2f, 0.03f, 3.5f);
			   auSoc.PlayOneShot(moveSE);
               // After each drawn card, the dealer check runs 20 frames later.
               dct = 0;
               break;
				
            case 4:
               card_d4 = dMas.Draw(0f, 0.5f, 7, 0, 0, 0);
               num_d4 = card_d4.getNum();
               cMas.MoveCard(card_d4, 0.3f, 0.04f, 3.5f);
			   auSoc.PlayOneShot(moveSE);
               dct = 0;
               break;
				
            case 5:
               card_d5 = dMas.Draw(0f, 0.5f, 7, 0, 0, 0);
               num_d5 = card_d5.getNum();
               cMas.MoveCard(card_d5, 0.4f, 0.05f, 3.5f);
			   auSoc.PlayOneShot(moveSE);
               dct = 0;
               break;
				
            case 6:
               card_d6 = dMas.Draw(0f, 0.5f, 7, 0, 0, 0);
               num_d6 = card_d6.getNum();
               cMas.MoveCard(card_d6, 0.5f, 0.06f, 3.5f);
			   auSoc.PlayOneShot(moveSE);
               dct = 0;
               break;

            case 7:
               card_d7 = dMas.Draw(0f, 0.5f, 7, 0, 0, 0);
               num_d7 = card_d7.getNum();
               cMas.MoveCard(card_d7, 0.6f, 0.07f, 3.5f);
			   auSoc.PlayOneShot(moveSE);
               dct = 0;
               break;

            case 8:
               card_d8 = dMas.Draw(0f, 0.5f, 7, 0, 0, 0);
               num_d8 = card_d8.getNum();
               cMas.MoveCard(card_d8, 0.7f, 0.08f, 3.5f);
			   auSoc.PlayOneShot(moveSE);
               dct = 0;
               break;

            case 9:
               card_d9 = dMas.Draw(0f, 0.5f, 7, 0, 0, 0);
               num_d9 = card_d9.getNum();
               cMas.MoveCard(card_d9, 0.8f, 0.09f, 3.5f);
			   auSoc.PlayOneShot(moveSE);
               dct = 0;
               break;

            case 10:
               card_d10 = dMas.Draw(0f, 0.5f, 7, 0, 0, 0);
               num_d10 = card_d10.getNum();
               cMas.MoveCard(card_d10, 0.9f, 0.1f, 3.5f);
			   auSoc.PlayOneShot(moveSE);
               dct = 0;
               break;
        }
    }

}
