/*
 * Handles the in-game menu buttons: pause, resume, retry, next level and the exit prompt. It
 * switches the canvases in can by index, plays a click sound, sets the pause, over and win flags
 * on HardWare_key, and drives Time.timeScale. Retry and Next reload the game scene, Next after
 * advancing the persistent level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class pasue_button : MonoBehaviour
{
    public Canvas[] can;
    public GameObject[] ob;
    public Level_Data level_dataObj;
    public AudioSource clikc;
     public Admanger adscript;
     public HardWare_key hard_script;
    /*
    0.controll
    1.textpointcanvas
    2.puse
    3-over
    4-win
    5-exit
    */
    // Start is called before the first frame update
    void Start()
    {
        // Both the click sound and the ad component are taken from the object named Admanger.
        clikc=GameObject.Find("Admanger").GetComponent<AudioSource>();
        level_dataObj=GameObject.Find("Level").GetComponent<Level_Data>();
        adscript=GameObject.Find("Admanger").GetComponent<Admanger>();
        hard_script=GameObject.Find("FirstPersonCharacter").GetComponent<HardWare_key>();
    }
    public void puse()
    {
        clikc.Play();
        can[0].enabled=false;
        can[1].enabled=false;
        can[2].enabled=true;
        ob[0].SetActive(false);
        hard_script.puse=true;
        // Time.timeScale 0 also stops Player_Helath's hurt timer until resuem sets it back to 1.
        Time.timeScale=0;
        
    }
    public void resuem()
    {
        clikc.Play();
        Time.timeScale=1;
        can[0].enabled=true;
        can[1].enabled=true;
        can[2].enabled=false;
        ob[0].SetActive(true); 
        hard_script.puse=false;
    }
    public void retry()
    {
        hard_script.over=false;
        clikc.Play();
        // Time.timeScale goes back to 1 before the reload, undoing the freeze left by
        // Player_Helath's death branch.
        Time.timeScale=1;
        can[0].enabled=true;
        can[1].enabled=true;
        can[2].enabled=false;
        can[3].enabled=false;
        ob[0].SetActive(true); 
        SceneManager.LoadScene("Game Sean");
    }
    public void Next()
    {
        hard_script.win=false;
        clikc.Play();
        // Raised on the persistent Level_Data, so the reloaded scene reads the next level. After
        // the fifth comes the first, as Level_Data states.
        level_dataObj.level = level_dataObj.level % 5 + 1;
        SceneManager.LoadScene("Game Sean");
    }
    public void exit()
    {
        clikc.Play();
        can[5].enabled=true;
    }
    public void no()
    {
        clikc.Play();
        can[5].enabled=false;
    }
}
