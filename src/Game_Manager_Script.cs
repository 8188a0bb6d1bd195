/*
 * Keeps one game manager alive across scene loads and holds its music source. StartGame fits each
 * tagged dot and enemy circle in the loaded level with a Circle_Pref_1, calibrates it, and then
 * marks play as running. The sound methods look up their AudioSource by object name on every call.
 * GameOver and LevelWin_GoNextLevel wait half a second, clear the running flag and raise the end
 * panel and down circle animators.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Game_Manager_Script : MonoBehaviour
{

    // In game play Sounds
    public AudioSource WINDOT_AS, CollectiveDiamond_AS, CollectiveDot_AS, Game_Win_AS, Game_Over_AS, Destroy_Dot_AS;


    /// <summary>
    /// Static, so one value is shared by every instance; it starts at 5.
    /// </summary>
    public static int Diamond_Stock = 5;
    public AudioSource MainMusic_AS;
    /// <summary>
    /// StartGame sets StartPuseGameBool to true, and both end coroutines set it back to false.
    /// </summary>
    public bool StartPuseGameBool, GameOverBool, LevelWin;
    public Animator HomeMiddleButtons, LevelWin_Mid_buttos;
    public GameObject[] Circle_Prefs, Enemy_Prefs; // prefs for Each stage
    public Animator DownCircleAnim;
    public static Game_Manager_Script Instance;

    private Game_Manager_Script instance;

    private void Awake()
    {

        MainMusic_AS = GetComponent<AudioSource>();

        //For Single Instance Only 
        if (Instance == null)
        {
            Instance = this;
        }
        else if (Instance != this)
        {
            // A later copy is destroyed so that Instance keeps pointing at the first manager.
            Destroy(gameObject);
        }


        DontDestroyOnLoad(gameObject);
       

        instance = GetComponent<Game_Manager_Script>();

    }

    public void Start()
    {
       
      
        Application.targetFrameRate = 90;
        PlayMainMusic_AS();
 

    }

    public void StartGame()
    {
        Application.targetFrameRate = 100;

        // The arrays are rebuilt from tags on each call, so any inspector-assigned contents are
        // replaced by the objects in the loaded level.
        Circle_Prefs = GameObject.FindGameObjectsWithTag("Black_Dots");
        Enemy_Prefs = GameObject.FindGameObjectsWithTag("Enemy_Circles");
        for (int x = 0; x < Circle_Prefs.Length; x++)
        {
            Circle_Prefs[x].AddComponent<Circle_Pref_1>();
            Circle_Prefs[x].GetComponent<Circle_Pref_1>().Start_Calibre();
        }

        for (int y = 0; y < Enemy_Prefs.Length; y++)
        {
            Enemy_Prefs[y].AddComponent<Circle_Pref_1>();
            Enemy_Prefs[y].GetComponent<Circle_Pref_1>().Start_Calibre();
        }
        StartPuseGameBool = true;

    }





    public void PlayMainMusic_AS()
    {
        MainMusic_AS.loop = true;
        MainMusic_AS.Play();
    }

    public void StopMainMusic_AS()
    {
        MainMusic_AS.Stop();
    }

    public void PlayCollectiveDot_AS()
    {
        // The object is found by name instead of being cached, so it comes from whichever scene is
        // loaded; if no object has that name, Find returns null and this line throws.
        CollectiveDot_AS = GameObject.Find("Collective_DoT_AS").GetComponent<AudioSource>();
        CollectiveDot_AS.Play();
    }

    public void PlayCollectiveDiamond_AS()
    {
        CollectiveDiamond_AS = GameObject.Find("Collective_Diamond_AS").GetComponent<AudioSource>();
        CollectiveDiamond_AS.Play();
    }

    public void PlayWINDOT_AS()
    {
        WINDOT_AS = GameObject.Find("WINDOT_AS").GetComponent<AudioSource>();
        WINDOT_AS.Play();
    }

    public void GameWin_AS()
    {
        Game_Win_AS = GameObject.Find("Game_Win_AS").GetComponent<AudioSource>();
        Game_Win_AS.Play();
    }

    public void DestroyPlayer_AS()
    {
        Destroy_Dot_AS = GameObject.Find("Destroy_Dot_AS").GetComponent<AudioSource>();
        Destroy_Dot_AS.Play();
    }

    void Update()
    {

    }

    public void GameOver()
    {
        StartPuseGameBool = false;
        // Play stops at once here, and the coroutine clears the flag again after its 0.5 s wait.
        StartCoroutine("GameOver_corotine");
    }

    IEnumerator GameOver_corotine()
    {
        yield return new WaitForSeconds(0.5f);
        Game_Over_AS = GameObject.Find("Game_Over_AS").GetComponent<AudioSource>();
        Game_Over_AS.Play();
        StartPuseGameBool = false;

        // Both animators are fetched by name from the loaded scene; setting their bools to true
        // brings in the down circle and the game-over panel.
        DownCircleAnim = GameObject.Find("IntoLevel_DownCircle").GetComponent<Animator>();
        DownCircleAnim.SetBool("Intolevel_DownCircle_Bool", true);

        HomeMiddleButtons = GameObject.Find("GameOver_Pannel").GetComponent<Animator>();
        HomeMiddleButtons.SetBool("HomeMiddleButtonsBool", true);
    }

    public void LevelWin_GoNextLevel()
    {
        StartCoroutine("LevelWin_corotine");
    }

    IEnumerator LevelWin_corotine()
    {
        yield return new WaitForSeconds(0.5f);

        // Unlike GameOver, the flag is cleared only after the wait, so play keeps running for the
        // first half second.
        StartPuseGameBool = false;
        LevelWin_Mid_buttos = GameObject.Find("LevelWin_Pannel").GetComponent<Animator>();
        LevelWin_Mid_buttos.SetBool("LevelWin_MidButtons_bool", true);

        DownCircleAnim = GameObject.Find("IntoLevel_DownCircle").GetComponent<Animator>();
        DownCircleAnim.SetBool("Intolevel_DownCircle_Bool", true);

    }
}
