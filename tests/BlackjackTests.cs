/*
 * Plays the blackjack table through clicks, checking the result text, chips, trophies and cards
 * left, and calls its private point methods by reflection on the live table.
 */
using System.Reflection;
using Xunit;
using static StatusManager.TrophyName;

public class BlackjackTests : Game
{
	[Fact]
	public void LostHandEndsOnTheBankruptScreenAndAClickGoesToTheMap()
	{
		Start("BlackJack", 100);
		Play("click ↑ 3");
		Deal("10 10 7 8");
		Play("click BET", "click STAND");
		Assert.True(Shows("LOSE"));
		Assert.Equal(0, Status.ChipsRef());
		// The lost hand stays up for 279 frames after LOSE is first seen. On the 280th frame the
		// four cards go and the bankrupt screen shows.
		Play("wait 279");
		Assert.Equal(4, Cards);
		Play("wait 1");
		Assert.Equal(0, Cards);
		Assert.True(Shows("Bankrupt..."));
		Play("click");
		Assert.True(Shows(" BlackJack"));
		// Leaving bankruptcy sets the bankrupt trophy and gives back 100 chips.
		Assert.True(Has(bankrupt));
		Assert.Equal(100, Status.ChipsRef());
	}

	/// <summary>
	/// The stake is 100, so WIN gives 1100, Black Jack 1150 and DOUBLE DOWN 1200. An empty action
	/// list clicks nothing after BET.
	/// </summary>
	[Theory]
	[InlineData("10 10 10 7", "STAND", "WIN", 1100)]
	[InlineData("10 10 7 8", "STAND", "LOSE", 900)]
	[InlineData("10 10 8 8", "STAND", "PUSH", 1000)]
	[InlineData("1 1 10 10", "", "PUSH", 1000)]
	[InlineData("10 1 10 10", "", "LOSE", 900)]
	[InlineData("10 10 2 7 10", "HIT", "BUST", 900)]
	[InlineData("1 10 10 7", "", "Black Jack!!", 1150)]
	[InlineData("S1 2-9 S11 2-9", "", "    Pure\nBlack Jack!!", 2400)]
	[InlineData("2-4 2-9 2-4 2-9 2-4 2-3 2-3 2-3", "HIT/HIT/HIT/HIT", "6 Under!!", 1700)]
	[InlineData("6 10 7 7 8", "HIT", "6, 7, 8!!", 1400)]
	[InlineData("7 10 7 10 7", "HIT", "7, 7, 7!!", 1900)]
	[InlineData("5 10 6 7 10", "DOUBLE DOWN", "WIN", 1200)]
	public void EachResultPaysAsTheRulesSayAndTheBetScreenComesBack(string cards, string actions, string result, float chips)
	{
		Start("BlackJack", 1000);
		Play("click ↑ 3");
		Deal(cards);
		Play("click BET");
		foreach (var action in actions.Split('/', System.StringSplitOptions.RemoveEmptyEntries))
		{
			Play("click " + action);
		}
		Assert.True(Shows(result));
		Assert.Equal(chips, Status.ChipsRef());
		Assert.Equal(chips > 1000, Has(bjWin));
		Assert.True(Shows("Place your bet. (10~)"));
		Assert.Equal(0, Cards);
	}

	/// <summary>
	/// With no raise the bet is 10. With 55 chips, ↑ 3 stops at 50, and MAX stops at the chips or
	/// at 100000.
	/// </summary>
	[Theory]
	[InlineData(1000, "BET", "Bet: 10")]
	[InlineData(55, "↑ 3/BET", "Bet: 50")]
	[InlineData(1000, "MAX", "Bet: 1000")]
	[InlineData(200000, "MAX", "Bet: 100000")]
	public void BetEntryKeepsWithinTheBoundsAndTheChips(float chips, string clicks, string bet)
	{
		Start("BlackJack", chips);
		foreach (var click in clicks.Split('/'))
		{
			Play("click " + click);
		}
		Assert.True(Shows(bet));
	}

	/// <summary>
	/// The results read 0 for under, 1 for bust and 2 for enough. Ace and 10 give 2, and 10 12 2
	/// counts 12 as 10, making 22 and giving 1. The dealer's 10 6 gives 0 and Ace 6 gives 2.
	/// </summary>
	[Theory]
	[InlineData("PlayerPoint", 2, 1, 10)]
	[InlineData("PlayerPoint", 0, 1, 5, 10)]
	[InlineData("PlayerPoint", 1, 10, 12, 2)]
	[InlineData("dealerPoint", 0, 10, 6)]
	[InlineData("dealerPoint", 2, 1, 6)]
	[InlineData("dealerPoint", 1, 10, 6, 13)]
	public void PointsCountAnAceAsOneOrElevenAndTellUnderBustOrEnough(string method, float expected, params int[] cards)
	{
		Start("BlackJack");
		Play("wait 1");
		var points = typeof(BlackjackGame).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
		var args = new object[points.GetParameters().Length];
		for (int i = 0; i < args.Length; i++)
		{
			// Parameters beyond the cards given get 0f.
			args[i] = i < cards.Length ? (float)cards[i] : 0f;
		}
		Assert.Equal(expected, points.Invoke(Find<BlackjackGame>(), args));
	}
}
