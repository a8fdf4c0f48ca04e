/*
 * Button handlers for the menus, the pause screen and level choice, each playing the click sound
 * found in Awake on the Admanger object. mean holds two canvases. Resume and NO enable index 0 and
 * disable index 1, and Puse and yes do the reverse. Each level button writes a number from 1 to 5
 * into Level_Data on the "Level" object and then loads "Game Sean". Home frees the ads and removes
 * both persistent objects before loading "main", while Selection_meun removes only Level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Buttons_script : MonoBehaviour
{
    public Canvas[] mean;
    public AudioSource clikc;
    /// <summary>
    /// True from Puse until Resume.
    /// </summary>
    public bool puse_menu;

    void Awake()
    {
        clikc = GameObject.Find("Admanger").GetComponent<AudioSource>();
    }
    public void quite()
    {
        Application.Quit();
        clikc.Play();
    }
    public void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.Sinper3D&hl=en");
        clikc.Play();
    }
    public void more_appp()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Developer&hl=en");
        clikc.Play();
    }
    public void play()
    {
        clikc.Play();
        SceneManager.LoadScene("leveSelection");
    }
    public void Resume()
    {
        clikc.Play();
        Time.timeScale = 1;
        mean[0].enabled = true;
        mean[1].enabled = false;
        puse_menu = false;

    }
    public void Puse()
    {
        clikc.Play();
        mean[0].enabled = false;
        mean[1].enabled = true;
        puse_menu = true;
        // A timeScale of 0 makes Time.deltaTime 0, which freezes the deltaTime-driven movement and
        // timers in this game until Resume restores 1.
        Time.timeScale = 0;
    }
    public void easy()
    {
        clikc.Play();
        // A "Level" object must exist here: if Find returns null, GetComponent throws and the
        // scene is never loaded.
        GameObject.Find("Level").GetComponent<Level_Data>().level = 1;
        SceneManager.LoadScene("Game Sean");

    }
     public void normal()
    {
        clikc.Play();
        GameObject.Find("Level").GetComponent<Level_Data>().level = 2;
        SceneManager.LoadScene("Game Sean");

    }
     public void hard()
    {
        clikc.Play();
        GameObject.Find("Level").GetComponent<Level_Data>().level = 3;
        SceneManager.LoadScene("Game Sean");

    }

     public void mi4()
    {
        clikc.Play();
        GameObject.Find("Level").GetComponent<Level_Data>().level = 4;
        SceneManager.LoadScene("Game Sean");

    }
     public void mi5()
    {
        clikc.Play();
        GameObject.Find("Level").GetComponent<Level_Data>().level = 5;
        SceneManager.LoadScene("Game Sean");

    }
    public void Home()
    {
        clikc.Play();
        // The ads are released first, while the Admanger object that holds them can still be
        // found.
        GameObject.Find("Admanger").GetComponent<Admanger>().adDestroy();
        Destroy(GameObject.Find("Level"));
        Destroy(GameObject.Find("Admanger"));
        SceneManager.LoadScene("main");

    }
    public void Selection_meun()
    {
        clikc.Play();
        // Unlike Home, this leaves Admanger and its ads in place for the next game.
        Destroy(GameObject.Find("Level"));
        SceneManager.LoadScene("leveSelection");
    }
    public void NO()
    {
        clikc.Play();
        mean[0].enabled = true;
        mean[1].enabled = false;
    }

    public void yes()
    {
        clikc.Play();
        mean[0].enabled = false;
        mean[1].enabled = true;
    }

}
