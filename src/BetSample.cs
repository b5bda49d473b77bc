/*
 * Draws a scaled betting screen where the player sets a bet one digit at a time, then places it
 * with BET or MAX. The bet is taken from the chips held by the StatusManager singleton. The digit
 * fields persist across OnGUI calls. BET and MAX clear plbetSwit and set betSwit, so the entry
 * panel hides and a bet box appears beside the chip count.
 */
using UnityEngine;

public class BetSample : MonoBehaviour {

	// ベット枚数を入力(max = 99999)
	float bet = 0,bet10000 = 0,bet1000 = 0,bet100 = 0,bet10 = 0,bettmp = 0;

	// GUIstyle
	GUIStyle buttonStyle, boxStyle , labelStyle;

	// スクリーン用変数
	bool betSwit = false , chipSwit = true , plbetSwit = true;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// Layout is given for a 768-pixel-high screen and multiplied by scale; at a height of 1080,
	/// scale is 1.40625 and the 80-point title becomes 112.
	/// </summary>
	void OnGUI () {

		// The styles are rebuilt on each OnGUI call, so the font sizes set below hold only for
		// this pass.
		buttonStyle = new GUIStyle ("Button");
		boxStyle = new GUIStyle ("Box");
		labelStyle = new GUIStyle ("Label");
		
			
		// ゲーム画面のサイズの調整
		float scale = Screen.height / 768f;
		
		if (plbetSwit) {
			// 表示
			labelStyle.fontSize = (int)(80 * scale);
			GUI.Label (new Rect (227 * scale, 159 * scale, 1024 * scale, 120 * scale), "Place your bet. (10~)",labelStyle);
			
			// 入力を1つの数値にまとめる
			bettmp = bet10000 * 10000 + bet1000 * 1000 + bet100 * 100 + bet10 * 10;
			
			// 表示
			boxStyle.fontSize = (int)(80 * scale);
			// Each box shows one digit and bettmp joins them, so digits 0,3,0,4 give 3040.
			GUI.Box (new Rect (317 * scale, 339 * scale, 70 * scale, 90 * scale), "" + (int)bet10000 , boxStyle);
			GUI.Box (new Rect (397 * scale, 339 * scale, 70 * scale, 90 * scale), "" + (int)bet1000  , boxStyle);
			GUI.Box (new Rect (477 * scale, 339 * scale, 70 * scale, 90 * scale), "" + (int)bet100   , boxStyle);
			GUI.Box (new Rect (557 * scale, 339 * scale, 70 * scale, 90 * scale), "" + (int)bet10    , boxStyle);
			// The ones place is fixed at 0 because bettmp counts in tens, so the largest entry is
			// 99990.
			GUI.Box (new Rect (637 * scale, 339 * scale, 70 * scale, 90 * scale), "" + 0             , boxStyle);
			
			buttonStyle.fontSize = (int)(35 * scale);
			// 上矢印（プラス）
			if( GUI.Button( new Rect( 337 * scale, 279 * scale, 30 * scale, 50 * scale), "↑" ,buttonStyle ) && bet10000 < 9){
    			// The button is tested before the limit, so it is drawn whatever the digit, and
    			// the digit stays between 0 and 9.
    			bet10000++;
			}
			if( GUI.Button( new Rect( 417 * scale, 279 * scale, 30 * scale, 50 * scale), "↑" ,buttonStyle ) && bet1000 < 9){
    			bet1000++;
			}
			if( GUI.Button( new Rect( 497 * scale, 279 * scale, 30 * scale, 50 * scale), "↑" ,buttonStyle ) && bet100 < 9){
    			bet100++;
			}
			if( GUI.Button( new Rect( 577 * scale, 279 * scale, 30 * scale, 50 * scale), "↑" ,buttonStyle ) && bet10 < 9){
    			bet10++;
			}
			// 下矢印（マイナス）
			if( GUI.Button( new Rect( 337 * scale, 439 * scale, 30 * scale, 50 * scale), "↓",buttonStyle ) && bet10000 > 0){
    			bet10000--;
			}
			if( GUI.Button( new Rect( 417 * scale, 439 * scale, 30 * scale, 50 * scale), "↓",buttonStyle ) && bet1000 > 0){
    			bet1000--;
			}
			if( GUI.Button( new Rect( 497 * scale, 439 * scale, 30 * scale, 50 * scale), "↓",buttonStyle ) && bet100 > 0){
    			bet100--;
			}
			if( GUI.Button( new Rect( 577 * scale, 439 * scale, 30 * scale, 50 * scale), "↓",buttonStyle ) && bet10 > 0){
    			bet10--;
			}
			
			//Btn
			if( GUI.Button( new Rect(462 * scale, 500 * scale, 100 * scale, 50 * scale), "BET",buttonStyle) ) {
				// Entry 250 with 100 chips takes ChipsRefCut; entry 0 with 500 chips falls to the
				// next branch and bets 10; entry 3040 with 5000 chips bets 3040.
				if(Mathf.Max(bettmp, 10) > SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef()){
					bet = SingletonMonoBehaviour<StatusManager>.Instance.ChipsRefCut();
				}
				else if(bettmp < 10){
					// Any entry under 10, including 0, is raised to the minimum of 10; under 10
					// chips the branch above takes ChipsRefCut instead.
					bet = 10;
				}
				else {
					bet = bettmp;
				}
				// チップからマイナス
				SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(-1.0f * bet);
				// スクリーン変更
				betSwit = true;
				// Hiding the entry panel stops later OnGUI calls from taking a second bet.
				plbetSwit = false;
			}
			
			//Btn
			if( GUI.Button( new Rect(767 * scale, 620 * scale, 100 * scale, 50 * scale), "END",buttonStyle) ) {
				SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel(SceneType.GameScene1, 1f);
			}
			
			//Btn
			buttonStyle.fontSize = (int)(15 * scale);
			if( GUI.Button( new Rect(382 * scale, 525 * scale, 50 * scale, 25 * scale), "MAX",buttonStyle) ) {
				// MAX ignores the entered digits: with 100000 chips or more it bets 100000,
				// otherwise it takes ChipsRefCut.
				if(100000 > SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef()){
					bet = SingletonMonoBehaviour<StatusManager>.Instance.ChipsRefCut();
				}
				else {
					bet = 100000;
				}
				// チップからマイナス
				SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(-1.0f * bet);
				// スクリーン変更
				betSwit = true;
				plbetSwit = false;
			}
		}
		// チップ表示
		if(chipSwit){
			boxStyle.fontSize = (int)(35 * scale);
			// chipSwit is never cleared in this class, so the chip count is drawn on both screens.
			GUI.Box (new Rect (50 * scale, 620 * scale, 230 * scale, 50 * scale), "Chips: " + SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef(),boxStyle);
		}
		// 選択した文を表示
		if(betSwit){
			boxStyle.fontSize = (int)(35 * scale);
			GUI.Box (new Rect (50 * scale, 500 * scale, 230 * scale, 50 * scale), "Bet: " + bet,boxStyle);
		}

	}
}
