using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes with its commands, each test in a temporary folder of its own, since
/// saves go to the working folder. What the game logs is kept in log.
/// </summary>
public abstract class Game : IDisposable
{
	readonly string home = Directory.GetCurrentDirectory();
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter log = new StringWriter();

	protected Game()
	{
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		Console.SetOut(log);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		var folder = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(home);
		Directory.Delete(folder, true);
	}

	protected static StatusManager Status => SingletonMonoBehaviour<StatusManager>.Instance;

	protected static bool Has(StatusManager.TrophyName name) => Status.GetFlag(name);

	protected static void Start(string scene, float chips = 0)
	{
		Scenes.Start(scene);
		if (chips > 0)
		{
			Status.ChipAdd(chips);
		}
	}

	protected static void Play(params string[] commands)
	{
		foreach (var command in commands)
		{
			Commands.Run(command);
		}
	}

	/// <summary>Runs frames until the text is drawn; false where it did not come.</summary>
	protected static bool Shows(string text) => Commands.Await(d => d.text == text) != null;

	protected static int Cards => Host.Objects.Count(go => go.GetComponent<Card>() != null);

	protected static T Find<T>() where T : Component => (T)UnityEngine.Object.FindObjectOfType(typeof(T));

	/// <summary>
	/// Sets Random.seed so that the table's next shuffle deals cards in this order: a card such as
	/// S11, a Blackjack value such as 10, a range such as 2-9, or * for any.
	/// </summary>
	protected static void Deal(string cards)
	{
		var tokens = cards.Split(' ');
		var deckMaster = Find<DeckMaster>();
		var deck = (CardInfo[])typeof(DeckMaster).GetField("deck", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(deckMaster);
		var order = (CardInfo[])deck.Clone();
		for (int seed = 0; seed < 5000000; seed++)
		{
			UnityEngine.Random.seed = seed;
			deckMaster.Shuffle();
			bool fits = tokens.Select((t, i) => Fits(t, deck[i])).All(f => f);
			Array.Copy(order, deck, deck.Length);
			if (fits)
			{
				UnityEngine.Random.seed = seed;
				return;
			}
		}
		throw new InvalidOperationException("No seed deals " + cards);
	}

	static bool Fits(string token, CardInfo card)
	{
		if (token == "*" || token == card.getMark() + card.getNum())
		{
			return true;
		}
		var range = token.Split('-');
		int value = Math.Min(card.getNum(), 10);
		return char.IsDigit(token[0]) && value >= int.Parse(range[0]) && value <= int.Parse(range[^1]);
	}
}
