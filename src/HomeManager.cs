/*
 * Drives the home menu. Awake picks the sound button sprite and finds the middle panel and down
 * circle animators. Start greys out remove-ads, shows the first-run panel, restarts music and
 * plays the intro animations. Each navigation button reverses those two animations, waits a
 * fraction of a second and then loads a scene. Progress and settings live in PlayerPrefs under
 * FirstimeOpen, levelReached, AdsOnOff and GAMEWIN1 to GAMEWIN33.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class HomeManager : MonoBehaviour {

    Text DM_Count_Text;
    public int FirstimeOpen;

    public Animator DownCircleAnim, HomeMiddleButtons, Dikkat;
    public Sprite Btn_pase_sprite_on,Btn_pase_sprite_off;

    public Button btn_Pause, RemoveAds_Button;
    public Text RemoveAds_Btn_text;
    public Animator NointernetConnection ;
    public GameObject WaitToPurchase_Pannel;

    public Animator Tutorial_bar_coming;


    void Awake ()
    {
        // The volume acts as a two-state toggle: exactly 1 shows the on sprite, and any other
        // value shows the off sprite.
        if (AudioListener.volume==1)
        {
            btn_Pause.image.sprite = Btn_pase_sprite_on;
        }
        else
        {
            btn_Pause.image.sprite = Btn_pase_sprite_off;
        }

        HomeMiddleButtons = GameObject.Find("Middle_Pannel").GetComponent<Animator>();
        DownCircleAnim = GameObject.Find("IntoLevel_DownCircle").GetComponent<Animator>();
    }

    void Start ()
    {
        // Start reads Adv_Manager.Instance and then Game_Manager_Script.Instance, so both objects
        // must already exist when this scene starts, or these lines throw.
        if (Adv_Manager.Instance.AdsOnOff == 0 )
        {
            // Disabling the Button component stops clicks but leaves the button visible, and the
            // label shows why.
            RemoveAds_Button.enabled = false;
            RemoveAds_Btn_text.text = "Ads Removed";
            RemoveAds_Btn_text.color = Color.gray;
        }

        // The default of 1 makes a fresh install show the first-run panel; Dikkat_menu_Close
        // stores 0.
        FirstimeOpen = PlayerPrefs.GetInt("FirstimeOpen", 1);
        if (FirstimeOpen == 1)
        {
            StartCoroutine("Dikkat_menuShow");
        }

        Game_Manager_Script.Instance.PlayMainMusic_AS();
        DownCircleAnim.SetBool("Intolevel_DownCircle_Bool", true);
        HomeMiddleButtons.SetBool("HomeMiddleButtonsBool", true);
    }

  
    public void _btn_Start()
    {
        StartCoroutine("StartButton");
    }
    IEnumerator StartButton()
    {
        HomeMiddleButtons.SetBool("HomeMiddleButtonsBool", false);
        DownCircleAnim.SetBool("Intolevel_DownCircle_Bool", false);
        yield return new WaitForSeconds(0.5f);
        // _btn_Start and _btn_SelectLevel_menu both load Select_Season_Menu; they differ only in
        // waiting 0.5 s versus 0.4 s.
        SceneManager.LoadScene("Select_Season_Menu");
    }


    public void _btn_SelectLevel_menu()
    {
        StartCoroutine("_LevelSelectMenuShow");
    }
    IEnumerator _LevelSelectMenuShow()
    {
 
        HomeMiddleButtons.SetBool("HomeMiddleButtonsBool", false);
        DownCircleAnim.SetBool("Intolevel_DownCircle_Bool", false);
        yield return new WaitForSeconds(0.4f);
        SceneManager.LoadScene("Select_Season_Menu");
    }

    public void _btn_Shop_menuShow()
    {
        StartCoroutine("Shop_menuShow");
    }
    IEnumerator Shop_menuShow()
    {
        HomeMiddleButtons.SetBool("HomeMiddleButtonsBool", false);
        DownCircleAnim.SetBool("Intolevel_DownCircle_Bool", false);
        yield return new WaitForSeconds(0.4f);
        SceneManager.LoadScene("Shop_Menu");
    }

    public void Sounds_off()
    {
        // Mutes or unmutes all audio through the global listener volume and swaps the sprite to
        // match; a volume that is neither 0 nor 1 is switched to 1.
        if (AudioListener.volume ==1)
        {
            AudioListener.volume = 0; //this is for sounds....
            btn_Pause.image.sprite = Btn_pase_sprite_off;
        }
        else
        {
            AudioListener.volume = 1; //this is for sounds...
            btn_Pause.image.sprite = Btn_pase_sprite_on;
        }
    }

    IEnumerator Dikkat_menuShow()
    {

        yield return new WaitForSeconds(0.4f);
        Dikkat.SetBool("Dikkat_Menu coming", true);
    }

    public void Tutbar_show()
    {
        Tutorial_bar_coming.SetBool("Tutorial_bar_coming", true);
    }

    public void Tutbar_close()
    {
        Tutorial_bar_coming.SetBool("Tutorial_bar_coming", false);
    }

    public void Dikkat_menu_Close()
    {
        Dikkat.SetBool("Dikkat_Menu coming", false);
        // Storing 0 stops the panel opening by itself on later launches until
        // Reset_Prefs_To_Default sets it back to 1.
        PlayerPrefs.SetInt("FirstimeOpen", 0);
    }

    public void Reset_Prefs_To_Default()
    {
        // Restores first-launch state: ads on, only level 1 reached, first-run panel shown, and
        // win flags for levels 1 to 33 cleared.
        PlayerPrefs.SetInt("AdsOnOff",1);
        PlayerPrefs.SetInt("GAMEWIN1", 0);
        PlayerPrefs.SetInt("levelReached", 1);
        PlayerPrefs.SetInt("FirstimeOpen",1);


        PlayerPrefs.SetInt("GAMEWIN1", 0);
        PlayerPrefs.SetInt("GAMEWIN2", 0);
        PlayerPrefs.SetInt("GAMEWIN3", 0);
        PlayerPrefs.SetInt("GAMEWIN4", 0);
        PlayerPrefs.SetInt("GAMEWIN5", 0);

        PlayerPrefs.SetInt("GAMEWIN6", 0);
        PlayerPrefs.SetInt("GAMEWIN7", 0);
        PlayerPrefs.SetInt("GAMEWIN8", 0);
        PlayerPrefs.SetInt("GAMEWIN9", 0);
        PlayerPrefs.SetInt("GAMEWIN10", 0);

        PlayerPrefs.SetInt("GAMEWIN11", 0);
        PlayerPrefs.SetInt("GAMEWIN12", 0);
        PlayerPrefs.SetInt("GAMEWIN13", 0);
        PlayerPrefs.SetInt("GAMEWIN14", 0);
        PlayerPrefs.SetInt("GAMEWIN15", 0);

        PlayerPrefs.SetInt("GAMEWIN16", 0);
        PlayerPrefs.SetInt("GAMEWIN17", 0);
        PlayerPrefs.SetInt("GAMEWIN18", 0);
        PlayerPrefs.SetInt("GAMEWIN19", 0);
        PlayerPrefs.SetInt("GAMEWIN20", 0);
        PlayerPrefs.SetInt("GAMEWIN21", 0);

        PlayerPrefs.SetInt("GAMEWIN22", 0);
        PlayerPrefs.SetInt("GAMEWIN23", 0);
        PlayerPrefs.SetInt("GAMEWIN24", 0);
        PlayerPrefs.SetInt("GAMEWIN25", 0);
        PlayerPrefs.SetInt("GAMEWIN26", 0);

        PlayerPrefs.SetInt("GAMEWIN27", 0);
        PlayerPrefs.SetInt("GAMEWIN28", 0);
        PlayerPrefs.SetInt("GAMEWIN29", 0);
        PlayerPrefs.SetInt("GAMEWIN30", 0);
        PlayerPrefs.SetInt("GAMEWIN31", 0);
        PlayerPrefs.SetInt("GAMEWIN32", 0);
        PlayerPrefs.SetInt("GAMEWIN33", 0);
    }

    public void InAppInit()
    {
        print("InAppInit is OK!!!");
    }


    public void UnlockAllLevels()
    {
        // 33 matches the highest GAMEWIN key that Reset_Prefs_To_Default clears.
        PlayerPrefs.SetInt("levelReached", 33);

    }

    public void GoRatePage()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dotgame");
    }
    public void GofaceBookPage()
    {
        Application.OpenURL("https://www.facebook.com/ExampleGameStudio/");
    }
}
