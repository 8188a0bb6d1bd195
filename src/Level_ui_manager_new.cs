/*
 * Drives a level's on-screen flow without a tutorial step. Awake caches UI objects found by name,
 * and Start shows the tap-to-start prompt straight away. Start_Game hides the prompt and, after
 * half a second, hands control to Game_Manager_Script. Retry plays the closing animations and
 * reloads the current scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level_ui_manager_new : MonoBehaviour
{
	Text WinText;
	Text GameOverText;
	Animator DownCircleAnim;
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
	}

	void Start ()
	{
		// The prompt appears as soon as the scene starts. The button stays disabled for the first
		// 0.1 seconds, so a tap during that time does nothing.
		StartCoroutine("TapToStart_text_Show");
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

	IEnumerator TapToStart_text_Show ()
	{
		StartGameButton.enabled = false;
		TapToStart.enabled = true;

		yield return new WaitForSeconds(0.1f);

		StartGameButton.enabled = true;
	}


	public void Start_Game(){ StartCoroutine("StartGame"); }
	
	IEnumerator StartGame ()
	{
		//tap to start
		StartGameButton.enabled = false;
		TapToStart.enabled = false;

		yield return new WaitForSeconds(0.5f);

		Game_Manager_Script.Instance.StartGame ();
	}

   
	public void Home(){ SceneManager.LoadScene("HOME"); }

	

	/// <summary>
	/// Unlike Level_ui_manager, retrying here does not touch the ad counter, so no interstitial is
	/// shown.
	/// </summary>
	public void RetryLevel()
	{
		StartCoroutine ("Retry_corotine");
	}

	IEnumerator Retry_corotine ()
	{
		DownCircleAnim = GameObject.Find ("IntoLevel_DownCircle").GetComponent<Animator> ();
		DownCircleAnim.SetBool("Intolevel_DownCircle_Bool", false);

		HomeMiddleButtons = GameObject.Find ("GameOver_Pannel").GetComponent<Animator> ();
		HomeMiddleButtons.SetBool("HomeMiddleButtonsBool", false);

		yield return new WaitForSeconds(1);
		// The scene reloads under its own active name one second after the close animations were
		// triggered.
		SceneManager.LoadScene (SceneManager.GetActiveScene().name);
	}
}
