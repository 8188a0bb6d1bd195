/*
 * Runs the level-select screen: at Start it reads saved progress from PlayerPrefs, locks every
 * level button past that progress and makes sure the main music is playing. Buttons then call
 * public handlers that either load a level scene by fixed name or play the panel's exit animation
 * and return to HOME. NextLevelUnlock writes progress back under the same "levelReached" key that
 * Start reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class Level_select_scene_ui_manager : MonoBehaviour {

	public Animator LevelMenuComing;
	Text DM_Count_Text;


	// Use this for initialization
	void Awake () {
		// Awake runs before Start and before any button can fire, so LevelMenuComing is set before
		// BackToHome uses it. An object named Level_Select_panel with an Animator must exist in
		// the scene, or this line throws.
		LevelMenuComing = GameObject.Find("Level_Select_panel").GetComponent<Animator>();	
	}
	
	void Start () 
	{
		//Check Adv on/off situation
		print("ADSonOff is :" + Adv_Manager.Instance.AdsOnOff);

		//Level
		levelReached = PlayerPrefs.GetInt("levelReached", 1);
		
		// Level numbers are one-based and slots are zero-based. With levelReached 3, slots 0 to 2
		// keep their editor state, and from slot 3 (level 4) on each button is disabled and its
		// lock image shown. levelLockImage needs at least as many entries as levelButoons.
		for(int x = 0; x < levelButoons.Length; x++){
			if(x + 1 > levelReached){
				levelButoons[x].interactable = false;
				levelLockImage[x].enabled = true;
			}
		}
		
		// The music starts only when it is not already playing, so coming back to this scene does
		// not restart the track.
		if (!Game_Manager_Script.Instance.MainMusic_AS.isPlaying) {
			Game_Manager_Script.Instance.PlayMainMusic_AS();
		}



	}

	public int levelReached;
	public Button[] levelButoons;
	public Image[] levelLockImage;
	public int levelToUnlock = 1;

	

	


	/// <summary>
	/// Saves levelToUnlock only when it is past the levelReached read at Start, so replaying an
	/// earlier level unlocks nothing new.
	/// </summary>
	public void NextLevelUnlock(){

		if (levelReached < levelToUnlock) {
			PlayerPrefs.SetInt("levelReached", levelToUnlock);
		}
	}

	

	void Update () 
	{
	}


	public void _btn_SelectLevel_menu()
	{
		// Coroutines here are started by name string, so renaming BackToHome or PlayButton without
		// updating these strings stops them from starting.
		StartCoroutine("BackToHome");
	}
	
	IEnumerator BackToHome ()
	{
		LevelMenuComing.SetBool("Into_level_menu_Bool", false);
		// The 0.3 second wait lets the panel's exit animation play before the scene is replaced.
		yield return new WaitForSeconds(0.3f);
		SceneManager.LoadScene("HOME");
	}

	

	public void _btn_Play()
	{
		StartCoroutine("PlayButton");

		

	}


	IEnumerator PlayButton()
	{
		LevelMenuComing.SetBool("HomeMiddleButtonsBool", false);
		
		yield return new WaitForSeconds(1f);

	}



	/// <summary>
	/// Each GO_ method loads one fixed scene by name, and that name must match a scene included in
	/// the build settings.
	/// </summary>
	public void GO_Seoson_1_1()
	{
	SceneManager.LoadScene("Season_1-1");
	}
	public void GO_Seoson_1_2()
	{
	SceneManager.LoadScene("Season_1-2");
	}
	public void GO_Seoson_1_3()
	{
	SceneManager.LoadScene("Season_1-3");
	}
	public void GO_Seoson_1_4()
	{
	SceneManager.LoadScene("Season_1-4");
	}
	public void GO_Seoson_1_5()
	{
	SceneManager.LoadScene("Season_1-5");
	}
	public void GO_Seoson_1_6()
	{
	SceneManager.LoadScene("Season_1-6");
	}
	public void GO_Seoson_1_7()
	{
	SceneManager.LoadScene("Season_1-7");
	}
	public void GO_Seoson_1_8()
	{
	SceneManager.LoadScene("Season_1-8");
	}
	public void GO_Seoson_1_9()
	{
	SceneManager.LoadScene("Season_1-9");
	}
	public void GO_Seoson_1_10()
	{
	SceneManager.LoadScene("Season_1-10");
	}
	public void GO_Seoson_1_11()
	{
	SceneManager.LoadScene("Season_1-11");
	}
	public void GO_Seoson_1_12()
	{
	SceneManager.LoadScene("Season_1-12");
	}
	public void GO_Seoson_1_13()
	{
	SceneManager.LoadScene("Season_1-13");
	}
	public void GO_Seoson_1_14()
	{
	SceneManager.LoadScene("Season_1-14");
	}
	public void GO_Seoson_1_15()
	{
	SceneManager.LoadScene("Season_1-15");
	}

	public void GO_Seoson_1_16()
	{
	SceneManager.LoadScene("Season_1-16");
	}
	


	//Season 2 
	public void GO_Seoson_2_17()
	{
	SceneManager.LoadScene("Season_2-17");
	}
	public void GO_Seoson_2_18()
	{
	SceneManager.LoadScene("Season_2-18");
	}
	public void GO_Seoson_2_19()
	{
	SceneManager.LoadScene("Season_2-19");
	}
	public void GO_Seoson_2_20()
	{
	SceneManager.LoadScene("Season_2-20");
	}
	public void GO_Seoson_2_21()
	{
	SceneManager.LoadScene("Season_2-21");
	}
	public void GO_Seoson_2_22()
	{
	SceneManager.LoadScene("Season_2-22");
	}
	public void GO_Seoson_2_23()
	{
	SceneManager.LoadScene("Season_2-23");
	}

	public void GO_Seoson_2_24()
	{
	SceneManager.LoadScene("Season_2-24");
	}

	public void GO_Seoson_2_25()
	{
	SceneManager.LoadScene("Season_2-25");
	}

	public void GO_Seoson_2_26()
	{
	SceneManager.LoadScene("Season_2-26");
	}

	public void GO_Seoson_2_27()
	{
	SceneManager.LoadScene("Season_2-27");
	}

	public void GO_Seoson_2_28()
	{
	SceneManager.LoadScene("Season_2-28");
	}
	public void GO_Seoson_2_29()
	{
	SceneManager.LoadScene("Season_2-29");
	}
	public void GO_Seoson_2_30()
	{
	SceneManager.LoadScene("Season_2-30");
	}
	public void GO_Seoson_2_31()
	{
	SceneManager.LoadScene("Season_2-31");
	}
	public void GO_Seoson_2_32()
	{
	SceneManager.LoadScene("Season_2-32");
	}
	public void GO_Seoson_2_33()
	{
	SceneManager.LoadScene("Season_2-33");
	}

}
