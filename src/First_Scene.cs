/*
 * Splash step: Start runs a coroutine that waits four seconds and then loads the Home scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class First_Scene : MonoBehaviour {



    void Start()
    {
        StartCoroutine("Go_Home_Scene");

    }

    void Update()
    {

    }

    IEnumerator Go_Home_Scene()
    {

        yield return new WaitForSeconds(4f);

        SceneManager.LoadScene("Home");


    }

}
