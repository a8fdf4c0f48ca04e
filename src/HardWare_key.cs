/*
 * Handles the Escape key for each scene. In "Game Sean" it pauses through pasue_button during live
 * play and exits when paused, won or over. In leveSelection it frees the ads, destroys Level and
 * Admanger, and returns to main. In main it enables the second menu canvas. Start clears the three
 * flags that Admanger also reads and picks up the references the active scene needs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HardWare_key : MonoBehaviour
{
    public bool hardwar_condition;
    public Buttons_script button_scr;
    public bool puse;
    public bool win;
    public bool over;
    public pasue_button pasue_script;

    // Use this for initialization
    void Start()
    {
        win = false;
        over = false;
        puse = false;
        Scene _scene = SceneManager.GetActiveScene();
        if (_scene.name == "Game Sean")
        {
            print("Game Sean");
            pasue_script = GameObject.Find("FirstPersonCharacter").GetComponent<pasue_button>();
        }
        if (_scene.name == "main")
        {
            button_scr = GameObject.Find("Main Camera").GetComponent<Buttons_script>();
        }
        hardwar_condition = true;

    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyUp is true only in the frame the key is released, so one press acts once.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Scene _scene = SceneManager.GetActiveScene();
            if (_scene.name == "Game Sean")
            {
                print("game sean hardware");
                if (puse == false && win == false && over == false)
                {
                    // pasue_script is set only by Start in "Game Sean".
                    pasue_script.puse();
                }
                else if (puse == true)
                {
                    pasue_script.exit();

                }
                else if (win == true)
                {
                    pasue_script.exit();
                }
                else if (over == true)
                {
                    pasue_script.exit();
                }
            }

            else if (_scene.name == "leveSelection")
            {
                GameObject.Find("Admanger").GetComponent<Admanger>().adDestroy();
                Destroy(GameObject.Find("Level"));
                Destroy(GameObject.Find("Admanger"));
                SceneManager.LoadScene("main");
            }
            else if (_scene.name == "main")
            {
                // button_scr is set only when Start ran in main; index 1 is the canvas that yes
                // also enables.
                button_scr.mean[1].enabled = true;
            }
        }
    }
}
