/*
 * Runs the game-mode and level-select menu by setting Animator bools on objects found by name in
 * Awake. Start brings in the header and down circles. Each of the three mode buttons writes its
 * mode name to GameMode_Text, takes those circles out and sets the panel's coming bool. After 0.4
 * s it brings in the level-select header and down circle. The back button reverses this over 0.5
 * s, the home button plays exit animations and loads HOME after 0.6 s, and GoL_1_1 loads the
 * tutorial level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Level_select_manager : MonoBehaviour {

    Animator Header_Circle_Anim, Down_Circle_Anim, LevelSelectMenuComing , LevelSelect_Header, LevelSelect_DownCircle;
    Text GameModeText;


    void Awake ()
    {
        // Each object must be active in this scene at Awake; GameObject.Find skips inactive
        // objects, and a missing one makes GetComponent throw.
        Header_Circle_Anim = GameObject.Find("Header_Circle").GetComponent<Animator>();
        Down_Circle_Anim = GameObject.Find("Down_Circle").GetComponent<Animator>();
        LevelSelectMenuComing = GameObject.Find("GameMode_Buttons_Pannel").GetComponent<Animator>();

        LevelSelect_Header = GameObject.Find("HC_GM_Scape").GetComponent<Animator>();
        LevelSelect_DownCircle = GameObject.Find("DC_LevelSelect_menu").GetComponent<Animator>();
        GameModeText = GameObject.Find("GameMode_Text").GetComponent<Text>();

    }

    void Start ()
    {
        Header_Circle_Anim.SetBool("Header_Circle_Down_bool", true);
        Down_Circle_Anim.SetBool("Down_Circle_Anim_bool", true);
    }

     void Update ()
    {
		
	}
    public void _btn_BackHomeMenu()
    {
        StartCoroutine("BackHomeMenu");
    }
    IEnumerator BackHomeMenu()
    {
        Header_Circle_Anim.SetBool("Header_Circle_Down_bool", false);
        Down_Circle_Anim.SetBool("Down_Circle_Anim_bool", false);
        // Level_Select_goesup is a different parameter from the LevelSelexct_pannel_coming_bool
        // that the mode buttons set, so the panel's animator needs both.
        LevelSelectMenuComing.SetBool("Level_Select_goesup", true);

        yield return new WaitForSeconds(0.6f);
        SceneManager.LoadScene("HOME");

    }

    public void _btn_ScapeMode()
    {
        // The three mode buttons run the same animation sequence and differ only in this label, so
        // the chosen mode is kept only as displayed text.
        GameModeText.text = "SCAPE MODE";
        StartCoroutine("ScapeMode_menu");
    }
    IEnumerator ScapeMode_menu()
    {
        Down_Circle_Anim.SetBool("Down_Circle_Anim_bool", false);
        Header_Circle_Anim.SetBool("Header_Circle_Down_bool", false);
        LevelSelectMenuComing.SetBool("LevelSelexct_pannel_coming_bool", true);
        // The wait lets the outgoing circles finish before the level-select header and down circle
        // come in.
        yield return new WaitForSeconds(0.4f);
        LevelSelect_Header.SetBool("Header_Circle_Down_bool", true);
        LevelSelect_DownCircle.SetBool("Down_Circle_Anim_bool", true);
    }

    public void _btn_RacingMode()
    {
        GameModeText.text = "RACING MODE";
        StartCoroutine("RacingMode_menu");
    }
    IEnumerator RacingMode_menu()
    {
        Down_Circle_Anim.SetBool("Down_Circle_Anim_bool", false);
        Header_Circle_Anim.SetBool("Header_Circle_Down_bool", false);
        LevelSelectMenuComing.SetBool("LevelSelexct_pannel_coming_bool", true);
        yield return new WaitForSeconds(0.4f);
        LevelSelect_Header.SetBool("Header_Circle_Down_bool", true);
        LevelSelect_DownCircle.SetBool("Down_Circle_Anim_bool", true);
    }

    public void _btn_JumpMode()
    {
        GameModeText.text = "JUMP MODE";
        StartCoroutine("JumpMode_menu");
    }
    IEnumerator JumpMode_menu()
    {
        Down_Circle_Anim.SetBool("Down_Circle_Anim_bool", false);
        Header_Circle_Anim.SetBool("Header_Circle_Down_bool", false);
        LevelSelectMenuComing.SetBool("LevelSelexct_pannel_coming_bool", true);
        yield return new WaitForSeconds(0.4f);
        LevelSelect_Header.SetBool("Header_Circle_Down_bool", true);
        LevelSelect_DownCircle.SetBool("Down_Circle_Anim_bool", true);
    }

    public void _btn_BackGameModeSelectMenu()
    {
        StartCoroutine("GoGameModeSelectMenu_menu");
    }
    IEnumerator GoGameModeSelectMenu_menu()
    {
        // Undoes a mode button: the level-select circles go out and the panel bool is cleared,
        // then after 0.5 s the mode-select circles return.
        LevelSelect_DownCircle.SetBool("Down_Circle_Anim_bool", false);
        LevelSelect_Header.SetBool("Header_Circle_Down_bool", false);
        LevelSelectMenuComing.SetBool("LevelSelexct_pannel_coming_bool", false);
        yield return new WaitForSeconds(0.5f);
        Down_Circle_Anim.SetBool("Down_Circle_Anim_bool", true);
        Header_Circle_Anim.SetBool("Header_Circle_Down_bool", true);
    }

    public void GoL_1_1()
    {
        // Loads the tutorial at once, with no exit animation.
        SceneManager.LoadScene("Scape_L1_Tutorial");
    }
}
