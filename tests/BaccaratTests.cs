/*
 * Plays the baccarat table through clicks and checks the result text, chips, trophies and card
 * objects left. Deal picks the seed that fixes the next shuffle's order, so each hand is known.
 */
using Xunit;
using static StatusManager.TrophyName;

public class BaccaratTests : Game
{
	[Fact]
	public void LostHandEndsOnTheBankruptScreenAndAClickGoesToTheMap()
	{
		// With 100 chips, MAX stakes them all, so the loss leaves 0.
		Start("Baccarat", 100);
		Play("click Next", "wait 1");
		Deal("10 4 10 5");
		Play("click MAX");
		Assert.True(Shows("Lose..."));
		Assert.Equal(0, Status.ChipsRef());
		Assert.Equal(4, Cards);
		// A bare click lands on a free spot outside every button. The first one clears the cards
		// for the bankrupt screen, and the second leaves for the map.
		Play("click");
		Assert.True(Shows("Bankrupt..."));
		Assert.Equal(0, Cards);
		Play("click");
		Assert.True(Shows(" BlackJack"));
	}

	[Theory]
	[InlineData("", "4 10 5 10", "Win!!", 1100)]
	[InlineData("Banker x1", "10 4 10 5", "Win!!", 1100)]
	[InlineData("", "10 4 10 5", "Lose...", 900)]
	[InlineData("", "3 3 4 4", "Tie!!", 1000)]
	[InlineData("Tie(side) x8", "3 3 4 4", "Tie!!", 1700)]
	[InlineData("Tie(side) x8", "3 3 4 4", "Tie!!", 2500, "↑ 3")]
	public void SideWonPaysDoubleAndTiePaysNineWithTheSideBet(string side, string cards, string result, float chips, string tieEntry = "")
	{
		Start("Baccarat", 1000);
		if (side != "")
		{
			Play("click " + side);
		}
		// With 1000 chips, ↑ 3 makes the stake 100, so a plain win gives 1100.
		Play("click Next", "click ↑ 3");
		Deal(cards);
		Play("click BET");
		if (side.StartsWith("Tie"))
		{
			Assert.True(Shows("Place your tie's bet. (10~)"));
			if (tieEntry != "")
			{
				Play("click " + tieEntry);
			}
			Play("click BET");
		}
		Assert.True(Shows(result));
		Assert.Equal(chips, Status.ChipsRef());
		// The trophies follow the chips: 1100 sets bcWin alone, while 1700 and 2500 also set
		// bcTieBet.
		Assert.Equal(chips > 1000, Has(bcWin));
		Assert.Equal(chips > 1100, Has(bcTieBet));
		Play("click");
		Assert.True(Shows("Next"));
		Assert.Equal(0, Cards);
	}

	[Theory]
	[InlineData("4 10 5 10", 4)]
	[InlineData("3 3 4 4", 4)]
	[InlineData("3 2 4 3", 5)]
	[InlineData("10 1 2 2 5", 6)]
	[InlineData("10 1 2 2 8", 5)]
	[InlineData("10 4 2 10 7", 6)]
	[InlineData("10 4 2 10 6", 5)]
	[InlineData("10 6 2 7 5", 6)]
	[InlineData("7 6 10 10", 4)]
	public void DrawingFollowsTheTotalsAndThePlayersThirdCard(string cards, int dealt)
	{
		Start("Baccarat", 1000);
		Play("click Next", "click ↑ 3");
		Deal(cards);
		Play("click BET", "wait 2");
		Assert.Equal(dealt, Cards);
	}
}
