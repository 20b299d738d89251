/*
 * Draws a full-screen background and two side-by-side image buttons with immediate-mode GUI;
 * pressing either one starts the activity spinner, loads build scene 2 or 3, plays sound1 and
 * shows an interstitial ad.
 */
using UnityEngine;

public class Level_Selection : MonoBehaviour
{
    public GUISkin skin;
    public Texture2D background;
    public AudioClip sound1;

    void Start()
    {

    }

    void Update()
    {

    }

    void Load()
    {
        // Starts the large-style platform spinner as a loading cue.
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
    }

    void OnGUI()
    {

        GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width * 1f, Screen.height * 1f), background);

        // Rects are fractions of the screen, so the left button spans 20–50% of its width and the
        // right one spans 52–82%.
        if (GUI.Button(new Rect(Screen.width * 0.20f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.4f), "", skin.customStyles[7]))
        {
            Load();
            Application.LoadLevel(2);
            audio.PlayOneShot(sound1);
            AdmobVNTIS_Interstitial._showInterstitialImmediately();

        }

        if (GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.4f), "", skin.customStyles[8]))
        {
            Load();
            Application.LoadLevel(3);
            audio.PlayOneShot(sound1);
            AdmobVNTIS_Interstitial._showInterstitialImmediately();

        }

    }


}
