/*
 * Keeps one persistent ad object. On Start it reads the stored AdsOnOff flag (default 1), sets up
 * the admob plugin with the Android banner and interstitial unit IDs, preloads an interstitial and
 * shows a smart banner at the bottom. Other scripts reach it through the static Instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Adv_Manager : MonoBehaviour
{

     public static Adv_Manager Instance { get; set; }
    public string BannerAd_Android_UnitID;
    public string Interstitial_Ad_Android_UnitID;
    public string BannerAd_ios_UnitID;
    public string InterstitialAd_ios_UnitID;
 
    /// <summary>
    /// Holds 1 when nothing is stored; HomeManager treats 0 as ads removed.
    /// </summary>
    public int AdsOnOff;
 
    public bool AdsTestMode = true;

    void Awake()
    {
        Instance = this;
      

    }


    void Start()
    {
        DontDestroyOnLoad(gameObject);

        AdsOnOff = PlayerPrefs.GetInt("AdsOnOff", 1);




        //Adm Event 
        Instance = this;
 
        admob.Admob.Instance().initAdmob(BannerAd_Android_UnitID, Interstitial_Ad_Android_UnitID);
        admob.Admob.Instance().loadInterstitial();
        Showbanner();


    }

    public void Showbanner()
    {
        admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
    }

    //button interstitial

    public void ShowInterstitialAd()
    {
        admob.Admob.Instance().loadInterstitial();

        // An interstitial is shown only when the plugin reports one ready, and another load is
        // requested either way so a later call can find one.
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        else
        {
            admob.Admob.Instance().loadInterstitial();
        }
    }

    public int Counter = 4;



}
