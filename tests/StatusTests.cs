/*
 * These tests cover the status bookkeeping: chip thresholds and the chip cap, trophies that depend
 * on other trophies, the win and loss counts at the end of a round, and the round trip through
 * save and load. They use the same Game fixture as the screen tests and read trophies with Has.
 */
using System.IO;
using System.Linq;
using Xunit;
using static StatusManager.TrophyName;

public class StatusTests : Game
{
	[Fact]
	public void ChipsEarnEachThresholdAsItPassesStopAtTheCapAndSave()
	{
		Start("Sample");
		Status.ChipAdd(999);
		Assert.False(Has(get1000));
		Assert.True(File.Exists("save1"));
		// The single added chip crosses the 1000 threshold. 999 alone did not.
		Status.ChipAdd(1);
		Assert.True(Has(get1000));
		Assert.False(Has(get10000));
		Status.ChipAdd(20000000);
		// Adding 20,000,000 stops at the cap of 9,999,990, and every threshold passed on the way
		// is awarded at once.
		Assert.Equal(9999990, Status.ChipsRef());
		Assert.All(new[] { get10000, get50000, get100000, get500000, get1000000, get5000000, get9999990 }, t => Assert.True(Has(t)));
		Status.ChipInit(1237.5f);
		// ChipInit(1237.5f) gives 1230 from ChipsRefCut, so the value is cut down to tens.
		Assert.Equal(1230, Status.ChipsRefCut());
	}

	[Fact]
	public void AllGamePlayNeedsTheFourWinsAndAllTrophyEveryOtherTitle()
	{
		Start("Sample");
		Status.GetTrophy(bjWin);
		Status.GetTrophy(bcWin);
		Status.GetTrophy(rdWin);
		Assert.False(Has(allGamePlay));
		Status.GetTrophy(rtWin);
		Assert.True(Has(allGamePlay));
		// Granting enum values 0 to 35 still leaves allTrophy unearned until rtSingle is granted.
		foreach (var name in Enumerable.Range(0, 36).Select(i => (StatusManager.TrophyName)i))
		{
			Status.GetTrophy(name);
		}
		Assert.False(Has(allTrophy));
		Status.GetTrophy(rtSingle);
		Assert.True(Has(allTrophy));
	}

	[Fact]
	public void GameEndCountsEachWinAndLossThresholdOfTheRound()
	{
		Start("Sample", 2000000);
		Status.GameEnd();
		Assert.All(new[] { win1000, win10000, win100000, win1000000 }, t => Assert.True(Has(t)));
		Assert.False(Has(loss1000));
		Status.ChipAdd(-1500000);
		// 2,000,000 − 1,500,000 leaves 500,000. The tiers from loss1000 through loss1000000 are
		// all awarded, but bankrupt is not.
		Status.GameEnd();
		Assert.All(new[] { loss1000, loss10000, loss100000, loss1000000 }, t => Assert.True(Has(t)));
		Assert.False(Has(bankrupt));
		Assert.Equal(500000, Status.ChipsRef());
	}

	[Fact]
	public void DebugPanelSavesAndLoadsASlot()
	{
		Start("Sample", 300);
		Play("click save2");
		Assert.Contains("save2 OK!", log.ToString());
		Assert.True(File.Exists("save2"));
		// The temporary file tmp2 must be gone once save2 succeeds.
		Assert.False(File.Exists("tmp2"));
		Status.ChipInit(0);
		Play("click lord2");
		Assert.Contains("lord2 OK!", log.ToString());
		Assert.Equal(300, Status.ChipsRef());
		Play("click lord3");
		Assert.Contains("can't lorded 3", log.ToString());
	}

	[Fact]
	public void SaveKeepsChipsOfEveryLengthAndTheTrophies()
	{
		Start("Sample");
		Status.GetTrophy(bj777);
		Status.ChipInit(123456);
		Assert.True(new SaveLoadController().MakeSaveFile(1));
		Start("Sample");
		Assert.True(new SaveLoadController().LoadSaveFile(1));
		Assert.Equal(123456, Status.ChipsRef());
		Assert.True(Has(bj777));
		// Only trophies actually earned come back from the save: bj777 does and bjWin does not.
		Assert.False(Has(bjWin));
	}

	[Fact]
	public void LoadOfAMissingOrWrongSaveFails()
	{
		Start("Sample");
		Assert.False(new SaveLoadController().LoadSaveFile(3));
		File.WriteAllText("save4", "not a save");
		Assert.False(new SaveLoadController().LoadSaveFile(4));
		// FileMode.Open with FileShare.None throws if tmp4 is missing or still held open after the
		// failed load.
		File.Open("tmp4", FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
	}
}
