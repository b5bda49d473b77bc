/*
 * Draws the title screen with immediate-mode GUI, scaled to the screen height from a 1024 by 768
 * layout, and starts the game from its button. When save slot 1 cannot be loaded, the player gets
 * 100 chips and the gamestart trophy before the fade to the Map scene.
 */
using UnityEngine;

public class Title : MonoBehaviour
{
	private GUIStyle buttonStyle;
	private GUIStyle labelStyle;
	private SaveLoadController saveLoadController = new SaveLoadController();

	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
	}

	void OnGUI()
	{
		// Draws nothing while a fade is running, so the button cannot be pressed during the
		// transition.
		if (SingletonMonoBehaviour<FadeManager>.Instance.IsFading())
		{
			return;
		}
		// Scale factor against a 768-pixel reference height; on a 1080-pixel screen it is 1.40625,
		// so the button font becomes 42.
		float rate = Screen.height / 768f;

		buttonStyle = new GUIStyle("Button");
		buttonStyle.fontSize = (int)(30 * rate);
		labelStyle = new GUIStyle("Label");
		labelStyle.fontSize = (int)(100 * rate);
		labelStyle.alignment = TextAnchor.UpperCenter;
		if (GUI.Button(new Rect(412 * rate, 450 * rate, 200 * rate, 50 * rate), "GameStart", buttonStyle))
		{
			// A false result is taken as no save, and only then are the starting chips and trophy
			// given.
			if (!saveLoadController.LoadSaveFile(1))
			{
				SingletonMonoBehaviour<StatusManager>.Instance.ChipAdd(100);
				SingletonMonoBehaviour<StatusManager>.Instance.GetTrophy(StatusManager.TrophyName.gamestart);
			}
			SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel("Map", 1.0f);
		}
		GUI.Label(new Rect(0 * rate, 200 * rate, 1024 * rate, 100 * rate), "Casino", labelStyle);
	}
}
