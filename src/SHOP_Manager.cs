/*
 * Runs the shop screen. On load it shows the diamond stock and finds the level-select panel's
 * animator. Its buttons either load a scene at once or clear an animator flag and then wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SHOP_Manager : MonoBehaviour
{
    [SerializeField] public Animator LevelMenuComing;

    Text DM_Count_Text;

    private void Awake()
    {
        DM_Count_Text = GameObject.Find("DM_Count_Number").GetComponent<Text>();
        // The stock is read only once, in Awake, so later changes to it do not update this label.
        DM_Count_Text.text = Game_Manager_Script.Diamond_Stock.ToString();

        LevelMenuComing = GameObject.Find("Level_Select_panel").GetComponent<Animator>();
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }


 
    public void Back_Home()
    {
        StartCoroutine("BackToHome");

    }
    IEnumerator BackToHome()
    {

        LevelMenuComing.SetBool("Into_level_menu_Bool", false);

        // The 0.3 second pause gives the animator time to react to the cleared flag before the
        // HOME scene replaces this one.
        yield return new WaitForSeconds(.3f);
        UnityEngine.SceneManagement.SceneManager.LoadScene("HOME");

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


    public void GO_Seoson_1_1()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Season_1-1");
        
    }

}
