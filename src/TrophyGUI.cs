/*
 * Draws the trophy screen while swit is set, and CameraSc sets swit through ChangeSwitch. One rank
 * is shown at a time, bronze, silver or gold, as a grid of five per row. The grid walks
 * StatusManager.TrophyName from the first value of that rank to the last value StatusManager
 * reports for it. Trophies whose flag is set show their icon and, when clicked, put their
 * description in the message box. The others show the rank's question texture and set the text to
 * ???. Arrow buttons switch between ranks.
 */
using UnityEngine;

public class TrophyGUI : MonoBehaviour {

    public Texture2D bronzeQ;
    public Texture2D silverQ;
    public Texture2D goldQ;

    /// <summary>
    /// Text of the message box; it keeps the last clicked entry until another trophy is clicked.
    /// </summary>
    private string str = "確認したい称号を選んでください。";

    /// <summary>
    /// Grid row i and column j, kept as fields but reset by each loop.
    /// </summary>
    private int i = 0;
    private int j = 0;

    private bool swit = false;

    private StatusManager.TrophyName trophyName;

    /// <summary>
    /// Declared in the order bronze, silver, gold, so rank++ and rank-- step between neighbouring
    /// ranks.
    /// </summary>
    enum Rank
    {
        bronze,
        silver,
        gold
    }
    Rank rank;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {
        if (swit)
        {
            GUIStyle boxStyle = new GUIStyle("Box");
            GUIStyle buttonStyle = new GUIStyle("Button");
            GUIStyle textStyle = new GUIStyle("Label");

            // Uses the same 768-pixel base as CameraSc; at 1536 pixels high sc is 2 and every
            // rectangle doubles.
            float sc = Screen.height / 768.0f;

            boxStyle.fontSize = (int)(30 * sc);
            boxStyle.alignment = TextAnchor.UpperLeft;

            //大きな枠
            GUI.Box(new Rect(325 * sc, 30 * sc, 630 * sc, 504 * sc), string.Empty, boxStyle);
            //ウィンドウ
            GUI.Box(new Rect(325 * sc, 558 * sc, 630 * sc, 180 * sc), "\n  " + str, boxStyle);
            // Chip count from StatusManager, redrawn every GUI pass.
            GUI.Box(new Rect(16 * sc, 558 * sc, 260 * sc, 50 * sc), "Chips: " + SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef(), boxStyle);

            #region 称号描画
            if (rank == Rank.bronze)
            {
                trophyName = StatusManager.TrophyName.gamestart;
                // The outer loop adds rows and the inner loop fills up to five columns; both stop
                // once trophyName passes the rank's last value, so a rank of 7 trophies gives rows
                // of 5 and 2. Cell (i, j) sits at x 338 + 126j and y 43 + 126i before scaling; row
                // 1, column 2 is at 590, 169.
                for (i = 0; (int)trophyName <= SingletonMonoBehaviour<StatusManager>.Instance.GetBronzeLastNum(); i++)
                {
                    for (j = 0; ((int)trophyName <= SingletonMonoBehaviour<StatusManager>.Instance.GetBronzeLastNum()) && (j < 5); j++)
                    {
                        if (SingletonMonoBehaviour<StatusManager>.Instance.GetFlag(trophyName))
                        {
                            // textStyle is a Label style, so the button draws its image without a
                            // button frame.
                            if (GUI.Button(new Rect((338 + 126 * j) * sc, (43 + 126 * i) * sc, 105 * sc, 105 * sc), SingletonMonoBehaviour<StatusManager>.Instance.getIcon(trophyName), textStyle))
                                str = SingletonMonoBehaviour<StatusManager>.Instance.GetDescription(trophyName);
                        }
                        else
                        {
                            if (GUI.Button(new Rect((338 + 126 * j) * sc, (43 + 126 * i) * sc, 105 * sc, 105 * sc), bronzeQ, textStyle))
                                str = "???";
                        }
                        // Moves to the next trophy in enum order, the value both loop conditions
                        // test.
                        trophyName++;
                    }
                }
            }

            if (rank == Rank.silver)
            {
                // Silver begins right after the last bronze value and gold right after the last
                // silver value, so the three ranks must be contiguous runs of TrophyName in that
                // order.
                trophyName = (StatusManager.TrophyName)(SingletonMonoBehaviour<StatusManager>.Instance.GetBronzeLastNum() + 1);
                for (i = 0; (int)trophyName <= SingletonMonoBehaviour<StatusManager>.Instance.GetSilverLastNum(); i++)
                {
                    for (j = 0; ((int)trophyName <= SingletonMonoBehaviour<StatusManager>.Instance.GetSilverLastNum()) && (j < 5); j++)
                    {
                        if (SingletonMonoBehaviour<StatusManager>.Instance.GetFlag(trophyName))
                        {
                            if (GUI.Button(new Rect((338 + 126 * j) * sc, (43 + 126 * i) * sc, 105 * sc, 105 * sc), SingletonMonoBehaviour<StatusManager>.Instance.getIcon(trophyName), textStyle))
                                str = SingletonMonoBehaviour<StatusManager>.Instance.GetDescription(trophyName);
                        }
                        else
                        {
                            if (GUI.Button(new Rect((338 + 126 * j) * sc, (43 + 126 * i) * sc, 105 * sc, 105 * sc), silverQ, textStyle))
                                str = "???";
                        }
                        trophyName++;
                    }
                }
            }

            if (rank == Rank.gold)
            {
                trophyName = (StatusManager.TrophyName)(SingletonMonoBehaviour<StatusManager>.Instance.GetSilverLastNum() + 1);
                for (i = 0; (int)trophyName <= SingletonMonoBehaviour<StatusManager>.Instance.GetGoldLastNum(); i++)
                {
                    for (j = 0; ((int)trophyName <= SingletonMonoBehaviour<StatusManager>.Instance.GetGoldLastNum()) && (j < 5); j++)
                    {
                        if (SingletonMonoBehaviour<StatusManager>.Instance.GetFlag(trophyName))
                        {
                            if (GUI.Button(new Rect((338 + 126 * j) * sc, (43 + 126 * i) * sc, 105 * sc, 105 * sc), SingletonMonoBehaviour<StatusManager>.Instance.getIcon(trophyName), textStyle))
                                str = SingletonMonoBehaviour<StatusManager>.Instance.GetDescription(trophyName);
                        }
                        else
                        {
                            if (GUI.Button(new Rect((338 + 126 * j) * sc, (43 + 126 * i) * sc, 105 * sc, 105 * sc), goldQ, textStyle))
                                str = "???";
                        }
                        trophyName++;
                    }
                }
            }
            #endregion

            //矢印
            buttonStyle.fontSize = (int)(30 * sc);

            // Arrows step through the enum and stop at bronze and gold, which keeps rank in range.
            if (rank != Rank.bronze)
            {
                if (GUI.Button(new Rect(265 * sc, 259 * sc, 50 * sc, 50 * sc), "←", buttonStyle))
                {
                    rank--;
                }
            }

            if (rank != Rank.gold)
            {
                if (GUI.Button(new Rect(965 * sc, 259 * sc, 50 * sc, 50 * sc), "→", buttonStyle))
                {
                    rank++;
                }
            }
        }        
    }

    /// <summary>
    /// CameraSc calls this with true on Enter at entry 6 and with false from its Back button.
    /// </summary>
    public void ChangeSwitch(bool ch)
    {
        swit = ch;
    }

}
