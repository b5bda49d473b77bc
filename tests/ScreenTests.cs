/*
 * These xUnit tests drive the game's screens through the Game base class: Start opens a scene,
 * optionally with a chip count, and Play feeds scripted "click" and "wait" steps. Each test then
 * inspects what was drawn (Host.drawn, Shows), which components exist (Find), the chip balance,
 * the trophies earned (Has), the save file and the log. State carries over from one step to the
 * next within a test, so each assertion depends on the steps before it.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static StatusManager.TrophyName;

public class ScreenTests : Game
{
	[Fact]
	public void LaunchFadesOutHalfASecondLoadsTheTitleAndFadesIn()
	{
		Start("Launch");
		Play("wait 29");
		Assert.NotNull(Find<Launch>());
		// Before the title appears, only textures have been drawn, with no text.
		Assert.All(Host.drawn, d => Assert.Equal("Texture", d.kind));
		Play("wait 3");
		Assert.NotNull(Find<Title>());
		Assert.Null(Find<Launch>());
		Assert.True(SingletonMonoBehaviour<FadeManager>.Instance.IsFading());
		Assert.True(Shows("GameStart"));
		Assert.False(SingletonMonoBehaviour<FadeManager>.Instance.IsFading());
	}

	[Fact]
	public void GameStartBeginsWithHundredChipsOrContinuesTheSave()
	{
		Start("Title");
		Play("click GameStart");
		// A first start with no save begins at 100 chips and writes save1. The second pass adds
		// 1400 to reach 1500, and that save is continued rather than reset.
		Assert.Equal(100, Status.ChipsRef());
		Assert.True(Has(gamestart));
		Assert.True(File.Exists("save1"));
		Assert.True(Shows(" BlackJack"));
		Status.ChipAdd(1400);
		Start("Title");
		Play("click GameStart");
		Assert.Equal(1500, Status.ChipsRef());
		Assert.True(Has(gamestart));
		Assert.True(Shows(" BlackJack"));
		// Reaching the map directly from the title must not count a round, so win1000 is still
		// unearned.
		Assert.False(Has(win1000));
	}

	[Fact]
	public void ArrowsTurnTheMenuAndEnterOpensTheChosenTable()
	{
		Start("Map", 100);
		Play("click ←");
		Assert.True(Shows(" Information"));
		Play("click →", "wait 1");
		// The arrows themselves must be gone after the extra wait.
		Assert.DoesNotContain(Host.drawn, d => d.text == "←");
		Assert.True(Shows(" BlackJack"));
		Play("click →", "click Enter");
		Assert.True(Shows("Next"));
		// Choosing the entry two steps right of Information stores selection 3.
		Assert.Equal(3, SingletonMonoBehaviour<SelectSaver>.Instance.GetSelect());
		Play("click END");
		Assert.True(Shows(" Baccarat"));
		Assert.Equal(72, Find<CameraSc>().transform.rotation.eulerAngles.y);
		Play("click →", "click Enter");
		Assert.True(Shows(" RedDog"));
		// The RedDog entry is expected to log a failed load of scene 4 while the map and its
		// camera stay in place.
		Assert.Contains("Scene 4 couldn't be loaded", log.ToString());
		Assert.NotNull(Find<CameraSc>());
	}

	[Fact]
	public void ArrivingOnTheMapCountsTheRoundsWinLossAndBankruptcy()
	{
		Start("Title");
		Play("click GameStart");
		Assert.True(Shows(" BlackJack"));
		Assert.False(Has(win1000));
		Status.ChipAdd(1500);
		// GameStart leaves 100 chips, and adding 1500 gives 1600, so the next map arrival counts
		// win1000.
		Play("click Enter", "click END");
		Assert.True(Shows(" BlackJack"));
		Assert.True(Has(win1000));
		// 1600 − 1595 leaves 5 chips. The following arrival is expected to award loss1000 and
		// bankrupt and to reset the chips to 100.
		Status.ChipAdd(-1595);
		Play("click Enter", "click END");
		Assert.True(Shows(" BlackJack"));
		Assert.True(Has(loss1000));
		Assert.True(Has(bankrupt));
		Assert.Equal(100, Status.ChipsRef());
	}

	[Fact]
	public void GalleryShowsEarnedTrophiesByRankAndTheirDescriptions()
	{
		Start("Title");
		Play("click GameStart", "click ←", "click Enter");
		Assert.True(Shows("Chips: 100"));
		// The gallery starts with a fresh save, so 15 bronze slots show the placeholder image. The
		// text "gamestart" is the single earned icon.
		Assert.Equal(15, Host.drawn.Count(d => d.text == "bronzeQ"));
		Play("click gamestart");
		Assert.True(Shows("\n  ゲームを始めた。"));
		Play("click bronzeQ");
		Assert.True(Shows("\n  ???"));
		Play("click →");
		Assert.True(Shows("silverQ"));
		Assert.Equal(13, Host.drawn.Count(d => d.text == "silverQ"));
		Play("click →");
		Assert.True(Shows("goldQ"));
		Assert.Equal(9, Host.drawn.Count(d => d.text == "goldQ"));
		Play("click ←");
		Assert.True(Shows("silverQ"));
		Play("click Back", "wait 1");
		Assert.DoesNotContain(Host.drawn, d => d.text == "silverQ");
		Assert.True(Shows(" Information"));
	}

	[Fact]
	public void SampleBetTakesTheChipsAndEndGoesToTheMap()
	{
		Start("Sample", 500);
		Play("click ↑ 3", "click BET");
		Assert.True(Shows("Bet: 100"));
		// After three ↑ clicks, BET moves 100 chips from 500 into the bet.
		Assert.Equal(400, Status.ChipsRef());
		Start("Sample", 7);
		Play("click BET");
		// With only 7 chips, BET leaves the bet at 0 and takes nothing.
		Assert.True(Shows("Bet: 0"));
		Assert.Equal(7, Status.ChipsRef());
		Start("Sample");
		Play("click END");
		Assert.True(Shows(" BlackJack"));
	}

	[Fact]
	public void EachPocketTriggerMarksItsPocket()
	{
		Start("Sample");
		// Range(2, 8) gives pockets 2–9 and Range(18, 19) gives 18–36.
		foreach (var pocket in Enumerable.Range(2, 8).Concat(Enumerable.Range(18, 19)))
		{
			// Clearing the shared static flag first makes each pass prove that its own trigger set
			// it.
			hantei2.ent = false;
			var go = new GameObject("Pocket");
			typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(typeof(hantei2).Assembly.GetType("EntryTrigger" + pocket)).Invoke(go, null);
			go.SendMessage("OnTriggerEnter", new Collider());
			Assert.True(hantei2.ent);
			Assert.Equal(pocket, hantei2.ins);
		}
	}
}
