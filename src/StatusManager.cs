/*
 * Keeps the player's chip balance and a fixed table of 38 achievements in one instance that lasts
 * across scene loads. Chip changes go through ChipAdd, which clamps the balance and awards
 * balance-threshold trophies. GameEnd compares the balance with the value recorded at the previous
 * round's end to award win and loss trophies and to handle bankruptcy. Every award goes through
 * GetTrophy, which also grants the two combined trophies once their conditions hold. Both ChipAdd
 * and GetTrophy call MakeSaveFile(1), and all lookups depend on Awake having built the Trophy
 * objects first.
 */
using UnityEngine;

public class StatusManager : SingletonMonoBehaviour<StatusManager>
{
	/// <summary>
	/// Member order must match the array slots filled in Awake, because every lookup casts the enum
	/// to an int index; the values run from 0 to 37, with allTrophy last.
	/// </summary>
	public enum TrophyName
	{
		gamestart, get1000, get10000, get50000, win1000, loss1000, bet1000, bet10000, bankrupt, bjWin, bjBrackJack,
		bcWin, rdWin, rdSpread2, rtWin, allGamePlay, get100000, get500000, get1000000, win10000, win100000,
		loss10000, loss100000, bet100000, bj6Under, bj678,
		bcTieBet, rdSpread1, rt0, get5000000, get9999990, win1000000, loss1000000, bjPureBJ, bj777, rdRedDog,
		rtSingle, allTrophy
	}
	
	private float chips;
	/// <summary>
	/// Balance at the end of the last GameEnd or the last ChipInit, used as the baseline for the
	/// per-round win and loss trophies.
	/// </summary>
	private float roundStartChips;
	/// <summary>
	/// Sized to the 38 enum members; each slot stays null until Awake fills it.
	/// </summary>
	private Trophy[] trophy = new Trophy[38];
	private SaveLoadController saveLoadController = new SaveLoadController();

	public Texture2D gamestart;
	public Texture2D get1000;
	public Texture2D get10000;
	public Texture2D get50000;
	public Texture2D win1000;
	public Texture2D loss1000;
	public Texture2D bet1000;
	public Texture2D bet10000;
	public Texture2D bankrupt;
	public Texture2D bjWin;
	public Texture2D bjBrackJack;
	public Texture2D bcWin;
	public Texture2D rdWin;
	public Texture2D rdSpread2;
	public Texture2D rtWin;
	public Texture2D allGamePlay;
	public Texture2D get100000;
	public Texture2D get500000;
	public Texture2D get1000000;
	public Texture2D win10000;
	public Texture2D win100000;
	public Texture2D loss10000;
	public Texture2D loss100000;
	public Texture2D bet100000;
	public Texture2D bj6Under;
	public Texture2D bj678;
	public Texture2D bcTieBet;
	public Texture2D rdSpread1;
	public Texture2D rt0;
	public Texture2D get5000000;
	public Texture2D get9999990;
	public Texture2D win1000000;
	public Texture2D loss1000000;
	public Texture2D st5Win;
	public Texture2D bjPureBJ;
	public Texture2D bj777;
	public Texture2D rdRedDog;
	public Texture2D rtSingle;
	public Texture2D allTrophy;

	void Awake()
	{
		// Keeps this object, and with it the chips and trophy flags, alive when other scenes are
		// loaded.
		DontDestroyOnLoad(this);
		// Each Trophy stores the icon field's reference as it is at this moment, so the textures
		// must already be assigned when Awake runs.
		trophy[0] = new Trophy("ゲームを始めた。", gamestart);
		trophy[1] = new Trophy("所持チップが1000を超えた。", get1000);
		trophy[2] = new Trophy("所持チップが10000を超えた。", get10000);
		trophy[3] = new Trophy("所持チップが50000を超えた。", get50000);
		trophy[4] = new Trophy("一度のゲームでチップを1000稼いだ。", win1000);
		trophy[5] = new Trophy("一度のゲームでチップを1000失った。", loss1000);
		trophy[6] = new Trophy("一度にチップを1000以上賭けた。", bet1000);
		trophy[7] = new Trophy("一度にチップを10000以上賭けた。", bet10000);
		trophy[8] = new Trophy("破算した。", bankrupt);
		trophy[9] = new Trophy("Black Jackで勝利した。", bjWin);
		trophy[10] = new Trophy("Black JackでBlack Jackを達成した。", bjBrackJack);
		trophy[11] = new Trophy("Baccaratで勝利した。", bcWin);
		trophy[12] = new Trophy("Red Dogで勝利した。", rdWin);
		trophy[13] = new Trophy("Red DogでSpread 2を達成した。", rdSpread2);
		trophy[14] = new Trophy("Rouletteで勝利した。", rtWin);
		trophy[15] = new Trophy("全てのゲームで勝利した。", allGamePlay);
		trophy[16] = new Trophy("所持チップが100000を超えた。", get100000);
		trophy[17] = new Trophy("所持チップが500000を超えた。", get500000);
		trophy[18] = new Trophy("所持チップが1000000を超えた。", get1000000);
		trophy[19] = new Trophy("一度のゲームでチップを10000稼いだ。", win10000);
		trophy[20] = new Trophy("一度のゲームでチップを100000稼いだ。", win100000);
		trophy[21] = new Trophy("一度のゲームでチップを10000失った。", loss10000);
		trophy[22] = new Trophy("一度のゲームでチップを100000失った。", loss100000);
		trophy[23] = new Trophy("一度にチップを100000賭けた。", bet100000);
		trophy[24] = new Trophy("Black Jackで6 Underを達成した。", bj6Under);
		trophy[25] = new Trophy("Black Jackで678を達成した。", bj678);
		trophy[26] = new Trophy("BaccaratでTie Betで勝利した。", bcTieBet);
		trophy[27] = new Trophy("Red DogでSpread 1を達成した。", rdSpread1);
		trophy[28] = new Trophy("Rouletteで0にボールが入った。", rt0);
		trophy[29] = new Trophy("所持チップが5000000を超えた。", get5000000);
		trophy[30] = new Trophy("所持チップが9999990を超えた。", get9999990);
		trophy[31] = new Trophy("一度のゲームでチップを1000000稼いだ。", win1000000);
		trophy[32] = new Trophy("一度のゲームでチップを1000000失った。", loss1000000);
		trophy[33] = new Trophy("Black JackでPure Black Jackを達成した。", bjPureBJ);
		trophy[34] = new Trophy("Black Jackで777を達成した。", bj777);
		trophy[35] = new Trophy("Red DogでRed Dogを達成した。", rdRedDog);
		trophy[36] = new Trophy("Rouletteで単賭けして勝利した。", rtSingle);
		trophy[37] = new Trophy("全ての称号を手に入れた。", allTrophy);
		// chips still holds its default 0 here, so the baseline starts at 0 until ChipInit or
		// GameEnd replaces it.
		roundStartChips = chips;
	}

	public float ChipsRef()
	{    	
		return chips;
	}

	public float ChipsRefCut()
	{
		// Rounds down to a multiple of 10, e.g. 1237.5 becomes 1230.
		return Mathf.Floor(chips / 10) * 10;
	}
	
	public void ChipAdd(float addition)
	{
		chips += addition;
		// The clamp comes first so the threshold checks below see the capped value; adding 50 to
		// 9999980 leaves 9999990, which also earns get9999990.
		if (chips >= 9999990)
		{
			chips = 9999990;
		}
		// Each threshold is tested on its own, so one large addition can award several trophies:
		// 900 plus 10000 gives 10900 and earns get1000 and get10000. The GetFlag guard keeps an
		// earned trophy from being awarded and saved again.
		if (!GetFlag(TrophyName.get1000) && chips >= 1000)
		{
			GetTrophy(TrophyName.get1000);
		}
		if (!GetFlag(TrophyName.get10000) && chips >= 10000)
		{
			GetTrophy(TrophyName.get10000);
		}
		if (!GetFlag(TrophyName.get50000) && chips >= 50000)
		{
			GetTrophy(TrophyName.get50000);
		}
		if (!GetFlag(TrophyName.get100000) && chips >= 100000)
		{
			GetTrophy(TrophyName.get100000);
		}
		if (!GetFlag(TrophyName.get500000) && chips >= 500000)
		{
			GetTrophy(TrophyName.get500000);
		}
		if (!GetFlag(TrophyName.get1000000) && chips >= 1000000)
		{
			GetTrophy(TrophyName.get1000000);
		}
		if (!GetFlag(TrophyName.get5000000) && chips >= 5000000)
		{
			GetTrophy(TrophyName.get5000000);
		}
		if (!GetFlag(TrophyName.get9999990) && chips >= 9999990)
		{
			GetTrophy(TrophyName.get9999990);
		}
		// Saves after every balance change, whether or not a trophy was awarded; each GetTrophy
		// call above has already saved as well.
		if (saveLoadController.MakeSaveFile(1))
		{
			Debug.Log("Save1 Add OK");
		}
	}

	public void ChipInit(float init)
	{
		chips = init;
		// A loaded or set balance is no round's win, so the next GameEnd measures from here.
		roundStartChips = init;
	}

	public bool GetFlag(TrophyName name)
	{
		// The enum value is the array index, so this relies on Awake having filled that slot.
		return trophy[(int)name].GetFlag();
	}

	public string GetDescription(TrophyName name)
	{
		return trophy[(int)name].GetDescription();
	}

	public Texture2D getIcon(TrophyName name)
	{
		return trophy[(int)name].GetIcon();
	}

	public void GetTrophy(TrophyName name)
	{
		const int max = (int)TrophyName.allTrophy;
		bool flag = true;
		trophy[(int)name].GetTrophy();
		Debug.Log("win: " + name);
		// allGamePlay is marked directly on the Trophy rather than through GetTrophy, which would
		// re-enter this method. It is set before the loop, so it counts toward allTrophy in the
		// same call.
		if (GetFlag(TrophyName.bjWin) && GetFlag(TrophyName.bcWin) && GetFlag(TrophyName.rdWin) && GetFlag(TrophyName.rtWin))
		{
			trophy[(int)TrophyName.allGamePlay].GetTrophy();
		}
		// GetGoldLastNum returns 37, so this checks indices 0 to 36, which is every trophy except
		// allTrophy itself; any single unset one keeps flag false.
		for (int i = 0; i < GetGoldLastNum(); ++i)
		{
			if (!GetFlag((TrophyName)i))
			{
				flag = false;
			}
		}
		if (flag)
		{
			trophy[max].GetTrophy();
		}
		// Saves even when name was already earned, since this method does not check the flag
		// before marking it.
		if (saveLoadController.MakeSaveFile(1))
		{
			Debug.Log("Save1 Add OK");
		}
		else
		{
			Debug.Log("Add False");
		}
	}

	/// <summary>
	/// Marks the flag only, skipping the combined-trophy checks, the log and the save that
	/// GetTrophy performs.
	/// </summary>
	public void TrophyInit(TrophyName name)
	{
		trophy[(int)name].GetTrophy();
	}

	public int GetBronzeLastNum()
	{
		// Returns the index of allGamePlay.
		return 15;
	}

	public int GetSilverLastNum()
	{
		// Returns the index of rt0.
		return 28;
	}

	public int GetGoldLastNum()
	{
		// Returns the index of allTrophy; GetTrophy uses it as its loop bound.
		return 37;
	}

	/// <summary>
	/// Call once per finished round; roundStartChips holds the balance at the previous round's end,
	/// so chips minus roundStartChips is this round's net result.
	/// </summary>
	public void GameEnd()
	{
		// E.g. roundStartChips 2000 and chips 13500 is a net +11500, earning win1000 and win10000
		// together.
		if (!GetFlag(TrophyName.win1000) && chips - roundStartChips >= 1000)
		{
			GetTrophy(TrophyName.win1000);
		}
		if (!GetFlag(TrophyName.win10000) && chips - roundStartChips >= 10000)
		{
			GetTrophy(TrophyName.win10000);
		}
		if (!GetFlag(TrophyName.win100000) && chips - roundStartChips >= 100000)
		{
			GetTrophy(TrophyName.win100000);
		}
		if (!GetFlag(TrophyName.win1000000) && chips - roundStartChips >= 1000000)
		{
			GetTrophy(TrophyName.win1000000);
		}
		// The loss checks use the same difference, but negative; a net -15000 earns loss1000 and
		// loss10000.
		if (!GetFlag(TrophyName.loss1000) && chips - roundStartChips <= -1000)
		{
			GetTrophy(TrophyName.loss1000);
		}
		if (!GetFlag(TrophyName.loss10000) && chips - roundStartChips <= -10000)
		{
			GetTrophy(TrophyName.loss10000);
		}
		if (!GetFlag(TrophyName.loss100000) && chips - roundStartChips <= -100000)
		{
			GetTrophy(TrophyName.loss100000);
		}
		if (!GetFlag(TrophyName.loss1000000) && chips - roundStartChips <= -1000000)
		{
			GetTrophy(TrophyName.loss1000000);
		}
		// Bankruptcy applies at 5 chips or fewer and has no flag guard, so it is marked and saved
		// again on each bankrupt round. The balance is then set straight to 100 without going
		// through ChipAdd.
		if (chips <= 5)
		{
			GetTrophy(TrophyName.bankrupt);
			chips = 100;
		}
		// Runs after the bankruptcy reset, so a reset player's next round is measured from 100.
		roundStartChips = chips;
	}
}

/// <summary>
/// Holds one achievement's text, icon and earned state; the flag can only be set, never cleared.
/// </summary>
class Trophy
{
	private bool flag = false;
	private string description;
	private Texture2D icon;

	public Trophy(string d, Texture2D tex)
	{
		description = d;
		icon = tex;
	}

	public bool GetFlag()
	{
		return flag;
	}

	public string GetDescription()
	{
		return description;
	}

	public Texture2D GetIcon()
	{
		return icon;
	}

	public void GetTrophy()
	{
		flag = true;
	}
}
