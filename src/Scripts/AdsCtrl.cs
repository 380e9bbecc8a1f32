/*
 * Shows ads through Unity Ads unless DisableAllAds has set adsDisabled, which blocks both kinds. A
 * rewarded video watched to the end grants the second chance and reloads the game scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class AdsCtrl : MonoBehaviour
{
    public static AdsCtrl instance;

    bool adsDisabled;

    void Awake()
    {
        instance = this;
    }

    public void ShowInterstitial()
    {
        if (!adsDisabled)
        {
            Advertisement.Show("video");
        }
    }

    public void ShowRewardVideo()
    {
        if (!adsDisabled)
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show("rewardedVideo", options);
        }
    }

    //Vídeo assistido até o fim depois de um game over: mais uma chance no mesmo jogo
    void HandleShowResult(ShowResult result)
    {
        // Requires showAd to be 1 and sets it back to 0, so one finished video grants the chance
        // only once; gameType 4 reloads Challenge, and any other value reloads Questions.
        if (result == ShowResult.Finished && GlobalControl.Instance.showAd == 1)
        {
            GlobalControl.Instance.showAd = 0;
            GlobalControl.Instance.usouMaisUmaChance = true;

            if (GlobalControl.Instance.gameType == 4)
            {
                SceneManager.LoadScene("Challenge");
            }
            else
            {
                SceneManager.LoadScene("Questions");
            }
        }
    }

    public void DisableAllAds()
    {
        adsDisabled = true;
    }
}
