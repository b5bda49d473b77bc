/*
 * Checks the deck and the card motion on a live table: shuffles, draws, moves, slides and turns,
 * read back from the card's transform and front texture.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CardTests : Game
{
	static string Face(CardInfo card) => new[] { "Spade", "Diamond", "Club", "Heart" }["SDCH".IndexOf(card.getMark())]
		+ (card.getNum() switch { 1 => "Ace", 11 => "Jack", 12 => "Queen", 13 => "King", var n => n.ToString() });

	/// <summary>
	/// Scenes names each blank texture after its field, so this name shows which face went on the
	/// front.
	/// </summary>
	static string Shown(CardInfo card) => card.getBody().GetComponent<Card>().FrontRoot.GetComponent<Renderer>().material.GetTexture("_MainTex").name;

	[Fact]
	public void DrawnCardMovesThenSlidesAndTurnsFaceUp()
	{
		Start("BlackJack");
		Play("wait 1");
		Find<DeckMaster>().Shuffle();
		var card = Find<DeckMaster>().Draw(1, 2, 3, 0, 0, 180);
		var body = card.getBody();
		Assert.Equal("(1.00, 2.00, 3.00)", body.position.ToString());
		Assert.Equal(180, body.rotation.eulerAngles.z);
		Assert.Equal(Face(card), Shown(card));
		Find<CardMaster>().MoveCard(card, 3, 4, 5);
		// Time.deltaTime is fixed at 1/60, so frame counts are exact: the move lands on its 20th
		// frame.
		Play("wait 19");
		Assert.NotEqual("(3.00, 4.00, 5.00)", body.position.ToString());
		Play("wait 1");
		Assert.Equal("(3.00, 4.00, 5.00)", body.position.ToString());
		Find<CardMaster>().RearToFront(card, 10);
		Play("wait 9");
		// The slide moves x by 0.1 a frame. On the 10th frame x reaches 4.00 and y has risen 0.02.
		Assert.Equal("(3.90, 4.00, 5.00)", body.position.ToString());
		Play("wait 1");
		Assert.Equal("(4.00, 4.02, 5.00)", body.position.ToString());
		Play("wait 59");
		Assert.NotEqual(0, body.rotation.eulerAngles.z, 1);
		Play("wait 1");
		Assert.Equal(0, body.rotation.eulerAngles.z, 1);
	}

	[Fact]
	public void ShuffleIsAPermutationAndEachDrawShowsItsFace()
	{
		Start("Baccarat");
		Play("wait 1");
		var deck = Find<DeckMaster>();
		deck.Shuffle();
		var cards = Enumerable.Range(0, 52).Select(i => deck.Draw(0, 0, 0, 0, 0, 0)).ToList();
		// Mark and number joined give 52 different names only if no card repeats.
		Assert.Equal(52, cards.Select(c => c.getMark() + c.getNum()).Distinct().Count());
		Assert.All(cards, c => Assert.Equal(Face(c), Shown(c)));
		Assert.Equal(0, deck.RemainCard());
		deck.Shuffle();
		Assert.Equal(52, deck.RemainCard());
	}
}
