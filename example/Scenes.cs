using System.Reflection;
using UnityEngine;

/// <summary>
/// The scene table, built as the Unity editor would have set the scenes up; missing art and sounds
/// are blank ones named after their fields.
/// </summary>
public static class Scenes
{
	static Transform cardPrefab;

	/// <summary>A new game world: the kept managers, then the first scene, as a built game opens.</summary>
	public static void Start(string first)
	{
		Host.Reset();
		cardPrefab = Host.Prefab(CardPrefab).transform;
		Host.AddScene("Launch", 0, () => Add<Launch>("Launch"));
		Host.AddScene("Map", 1, Map);
		Host.AddScene("BlackJack", 2, Table<BlackjackGame>);
		Host.AddScene("Baccarat", 3, Table<BaccaratGM>);
		Host.AddScene("Title", 6, () => Add<Title>("Title"));
		Host.AddScene("Sample", -1, () => Add<BetSample>("Sample").AddComponent<SaveMenu_example>());
		Host.Build(() =>
		{
			var managers = Add<StatusManager>("Managers");
			managers.AddComponent<FadeManager>();
			managers.AddComponent<SelectSaver>();
		});
		Application.LoadLevel(first);
	}

	static GameObject Add<T>(string name) where T : Component, new()
	{
		var go = new GameObject(name);
		Blank(go.AddComponent<T>());
		return go;
	}

	static void Blank(Component c)
	{
		foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (typeof(Texture).IsAssignableFrom(f.FieldType))
			{
				f.SetValue(c, new Texture2D(1, 1) { name = f.Name });
			}
			else if (f.FieldType == typeof(AudioClip))
			{
				f.SetValue(c, new AudioClip { name = f.Name });
			}
		}
	}

	static void Map()
	{
		var camera = Add<CameraSc>("Main Camera");
		// 90 degrees a second turns one 72-degree entry in under a second.
		camera.GetComponent<CameraSc>().speed = 90;
		Blank(camera.AddComponent<TrophyGUI>());
		camera.AddComponent<GameEnd>();
	}

	static void Table<T>() where T : Component, new()
	{
		var table = Add<T>("Table");
		table.AddComponent<DeckMaster>().cardPrefab = cardPrefab;
		table.AddComponent<CardMaster>();
		table.AddComponent<AudioSource>();
	}

	static GameObject CardPrefab()
	{
		var card = new GameObject("Card");
		var front = new GameObject("Front");
		front.transform.parent = card.transform;
		Blank(front.AddComponent<FrontView>());
		front.AddComponent<Renderer>();
		card.AddComponent<Card>().FrontRoot = front.transform;
		return card;
	}
}
