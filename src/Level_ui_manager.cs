/*
 * Drives a level's on-screen flow. Awake caches UI objects found by name. Start hides the start
 * button and slides in the tutorial bar. Closing the bar shows the tap-to-start prompt and enables
 * the button, which then hands control to Game_Manager_Script. Retry counts down a shared ad
 * counter, plays the closing animations and reloads the current scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level_ui_manager : MonoBehaviour
{
	Text WinText;
	Text GameOverText;
	Animator DownCircleAnim;
	Animator TutorialBar;
	Animator HomeMiddleButtons;
	Text TapToStart;
	Button StartGameButton;

	Text DM_Count_Text;

	// Use this for initialization
	void Awake ()
	{
		GameOverText = GameObject.Find("GameOver_text").GetComponent<Text> ();
		DownCircleAnim = GameObject.Find ("IntoLevel_DownCircle").GetComponent<Animator> ();

		StartGameButton = GameObject.Find("Start_Game_btn").GetComponent<Button>();
		TapToStart = GameObject.Find("Tab_to_Start_Text").GetComponent<Text>();

		TutorialBar = GameObject.Find("Tutorial_bar").GetComponent<Animator>();

	}

	void Start ()
	{
		// The start button stays off until Tutoral_bar_Close runs and its coroutine finishes its
		// half-second wait.
		StartGameButton.enabled = false;


		TutorialBar.SetBool("Tutorial_bar_coming", true);
	}

	// Update is called once per frame
	void Update ()
	{
	}

    public void _btn_SelectLevel_menu()
	{
		
		StartCoroutine("_LevelSelectMenuShow");
	}
	
	IEnumerator _LevelSelectMenuShow ()
	{
		yield return new WaitForSeconds(0.5f);
		SceneManager.LoadScene("Select_Season_Menu");
	}

	public void Tutoral_bar_Close(){
		TutorialBar.SetBool("Tutorial_bar_coming", false);
		StartCoroutine("TapToStart_text_Show");
	}

	IEnumerator TapToStart_text_Show ()
	{
		
		StartGameButton.enabled = false;
		TapToStart.enabled = true;

		yield return new WaitForSeconds(0.5f);

		StartGameButton.enabled = true;
	}


	public void Start_Game(){ StartCoroutine("StartGame"); }
	
	IEnumerator StartGame ()
	{
		StartGameButton.enabled = false;
		TapToStart.enabled = false;

		yield return new WaitForSeconds(0.5f);

		Game_Manager_Script.Instance.StartGame ();
	}

   
	public void Home(){ SceneManager.LoadScene("HOME"); }

	

	public void RetryLevel()
	{
	    // The shared counter drops by one per retry. When it reaches exactly 0, an interstitial is
	    // shown and the counter is reset to 4, so from then on an ad appears on every fourth
	    // retry: 4, 3, 2, 1, then 0 shows the ad.
	    Adv_Manager.Instance.Counter = Adv_Manager.Instance.Counter - 1; 
	                Debug.Log(Adv_Manager.Instance.Counter);
		if(Adv_Manager.Instance.Counter == 0)
		{
		
		Adv_Manager.Instance.ShowInterstitialAd ();
		Adv_Manager.Instance.Counter = 4; 
		}
		
		StartCoroutine ("Retry_corotine");
	}

	IEnumerator Retry_corotine ()
	{
		DownCircleAnim = GameObject.Find ("IntoLevel_DownCircle").GetComponent<Animator> ();
		DownCircleAnim.SetBool("Intolevel_DownCircle_Bool", false);

		HomeMiddleButtons = GameObject.Find ("GameOver_Pannel").GetComponent<Animator> ();
		HomeMiddleButtons.SetBool("HomeMiddleButtonsBool", false);

		// After one second for the closing animations, the scene reloads under its own active
		// name, which resets the level from scratch.
		yield return new WaitForSeconds(1);
		SceneManager.LoadScene (SceneManager.GetActiveScene().name);
	}
}
