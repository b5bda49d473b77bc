/*
 * Singleton that changes scenes behind a black screen. LoadLevel starts a coroutine that raises
 * fadeAlpha from 0 to 1 over interval seconds, loads the scene by name or by build index, and then
 * lowers fadeAlpha back to 0. OnGUI draws the overlay only while isFading is set, and other
 * scripts read IsFading to hide their own GUI.
 */
using UnityEngine;
using System.Collections;

public class FadeManager : SingletonMonoBehaviour<FadeManager>
{
    //テクスチャ
    private Texture2D blackTexture;
    //透明度
    private float fadeAlpha = 0;
    //画面遷移をしているか
    private bool isFading = false;

    public void OnGUI()
    {
        //画面遷移中でなければ、なにもしない
        if (!isFading)
            return;
        //透明度を更新して黒テクスチャを描画
        GUI.color = new Color(0, 0, 0, fadeAlpha);
        // Drawn over the whole screen, tinted by GUI.color so that its alpha gives the fade.
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackTexture);
    }
    //画面遷移シーンの開始
    public void LoadLevel(string scene, float interval)
    {
        StartCoroutine(TransScene(scene, interval));
    }
    //実際の画面遷移
    private IEnumerator TransScene(string scene, float interval)
    {
        //だんだん暗く
        isFading = true;
        float time = 0 ;
        while (time <= interval)
        {
            // Alpha is the elapsed share of interval; with interval 0.5, at 0.25 seconds in it is
            // 0.5.
            fadeAlpha = Mathf.Lerp(0f, 1f, time / interval);
            time += Time.deltaTime;
            // Waits one frame so that the overlay is redrawn between steps.
            yield return 0;
        }

        Application.LoadLevel(scene);
        //シーンを読み込む

        //だんだん明るく
        time = 0;
        while (time <= interval)
        {
            fadeAlpha = Mathf.Lerp(1f, 0f, time / interval);
            time += Time.deltaTime;
            yield return 0;
        }

        // Cleared only after the fade-in, so menus stay hidden until the screen is clear.
        isFading = false;
    }

    public void LoadLevel(int scene, float interval)
    {
        // Same sequence as the string overload, driven by a scene build index.
        StartCoroutine(TransScene(scene, interval));
    }
    //実際の画面遷移
    private IEnumerator TransScene(int scene, float interval)
    {
        //だんだん暗く
        isFading = true;
        float time = 0;
        while (time <= interval)
        {
            fadeAlpha = Mathf.Lerp(0f, 1f, time / interval);
            time += Time.deltaTime;
            yield return 0;
        }

        Application.LoadLevel(scene);
        //シーンを読み込む

        //だんだん明るく
        time = 0;
        while (time <= interval)
        {
            fadeAlpha = Mathf.Lerp(1f, 0f, time / interval);
            time += Time.deltaTime;
            yield return 0;
        }

        isFading = false;
    }

    public bool IsFading()
    {
        return isFading;
    }
}
