/*
 * Drives the game-select menu: a camera that turns about the y axis in 72-degree steps, one step
 * per entry, while OnGUI draws the arrow, Enter and title controls. The selection select runs from
 * 2 to 6. It is read from SelectSaver on start and written back before a scene loads, so the menu
 * reopens on the same entry. Update chases the angle derived from select at speed degrees per
 * second. The arrows and Enter are hidden until the turn ends or while the trophy view is open,
 * and the whole GUI is hidden while FadeManager is fading.
 */
using UnityEngine;

public class CameraSc : MonoBehaviour {

    //カメラの現在の角度
    private float angle;
    //カメラ回転スピード
    public float speed;
    //画面サイズ調整
    private float scTmp;
    //回転タイミングを計る
    private float moveCt;
    //矢印ボタン
    private bool arrowSwit = true;
    //トロフィーぼたん
    private bool trophy = false;

    /// <summary>
    /// Current entry, 2 to 6. It doubles as the scene build index loaded on Enter, and select minus
    /// 2 is the index into title. Entry 6 opens the trophy view instead of loading a scene.
    /// </summary>
    private float select = 2;

    //ゲーム名配列
    private string[] title = { " BlackJack", " Baccarat", " RedDog", " Roulette", " Information" };

    //GUIのスタイル
    private GUIStyle buttonStyle;
    private GUIStyle labelStyle;
    private GUIStyle boxStyle;

	// Use this for initialization
	void Start () {

        select = SingletonMonoBehaviour<SelectSaver>.Instance.GetSelect();

        // Snaps straight to the saved entry so the menu does not spin in from 0; for example,
        // select 4 gives 144 degrees.
        angle = (select - 2) * 72;
        transform.rotation = Quaternion.Euler(0, angle, 0);
	}
	
	// Update is called once per frame
	void Update () {

        // Recomputed every frame because the arrow buttons change select in OnGUI.
        angle = (select - 2) * 72;
        //角度がちょっとで一致したら通常カメラに戻す
        if (Mathf.Abs(transform.rotation.eulerAngles.y - angle) < speed/30)
        {
            // Inside a window of speed/30 degrees the rotation is set exactly and the arrows come
            // back; for example, speed 90 gives a 3-degree window.
            transform.rotation = Quaternion.Euler(0,angle,0);
            arrowSwit = true;
        }
        //角度を比較してまわるほう自動変更
        //正の値（右回転）を返す場合
        else if (Mathf.DeltaAngle(transform.rotation.eulerAngles.y, angle) > 0)
        {
            // DeltaAngle returns the signed shortest turn, so going from entry 6 (288 degrees) to
            // entry 2 (0 degrees) gives +72, and the camera turns right 72 degrees rather than
            // left 288.
            transform.Rotate(0, speed * Time.deltaTime, 0);
        }
        //それ以外（左回転）
        else
        {
            transform.Rotate(0, -speed * Time.deltaTime, 0);
        }
	}

    void OnGUI()
    {
        //画面遷移中は表示しない
        if (SingletonMonoBehaviour<FadeManager>.Instance.IsFading())
            return;

        // Styles are rebuilt on every OnGUI call so that font sizes follow the current screen
        // height.
        buttonStyle = new GUIStyle("Button");
        labelStyle = new GUIStyle("Label");
        boxStyle = new GUIStyle("Box");
        // Layout is written for a 768-pixel-high screen and scaled by height; at 1080 pixels scTmp
        // is 1.40625, so the 30-point button font becomes 42.
        scTmp = Screen.height / 768.0f;
        buttonStyle.fontSize = (int)(30 * scTmp);
        labelStyle.fontSize = (int)(100 * scTmp);
        boxStyle.fontSize = (int)(30 * scTmp);

        // Arrows, Enter and the title appear only when the camera has settled and the trophy view
        // is closed.
        if(arrowSwit && !trophy)
        {
            //前のゲームへ
            if (GUI.Button(new Rect(50 * scTmp, 330*scTmp, 50 * scTmp, 50 * scTmp), "←", buttonStyle))
            {
                // Left from 2 wraps to 6 and right from 6 wraps to 2, keeping select within 2 to 6
                // so that title[select-2] stays in bounds.
                if (select == 2)
                {
                    select = 6;
                }
                else
                {
                    select--;
                }
                // Hides the controls until Update snaps to the new angle.
                arrowSwit = false;
                moveCt = 0;
            }

            if (GUI.Button(new Rect(924 *scTmp, 330*scTmp, 50*scTmp, 50*scTmp), "→", buttonStyle))
            {
                if (select == 6)
                {
                    select = 2;
                }
                else
                {
                    select++;
                }
                arrowSwit = false;
                moveCt = 0;
            }

            if (GUI.Button(new Rect(462 *scTmp, 330*scTmp, 100 * scTmp, 50 *scTmp), "Enter", buttonStyle))
            {
                // Entry 6 opens the TrophyGUI on this same object instead of loading a scene;
                // trophy stays true until that view's Back button is pressed.
                if (select == 6)
                {
                    GetComponent<TrophyGUI>().ChangeSwitch(true);
                    trophy = true;
                    
                }
                else
                {
                    // Saved before loading so the menu reopens on this game when the Title scene
                    // returns.
                    SingletonMonoBehaviour<SelectSaver>.Instance.SetSelect(select);
                    // The float select is cast to a scene build index, and the fade takes 1 second
                    // each way.
                    SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel((int)select, 1);
                }

            }

            // Label area spans the bottom strip of the 768-pixel layout, from y 618 to 768.
            GUI.Label(new Rect(0f*scTmp,618f*scTmp,800f*scTmp,150f*scTmp),title[(int)select-2],labelStyle);
        }

        if (trophy)
        {
            if (GUI.Button(new Rect(16 * scTmp, 638 * scTmp, 260 * scTmp, 50 * scTmp), "Back", buttonStyle))
            {
                GetComponent<TrophyGUI>().ChangeSwitch(false);
                trophy = false;
            }
        }
    }
}
