/*
 * Shows the player's health each frame and, while hurt is true, plays a shot sound once and covers
 * the screen with a blood texture for about half a second. At zero health or below it freezes
 * time, sets over on HardWare_key, shows a full ad, and switches canvases 0–2 off and canvas 3 on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Player_Helath : MonoBehaviour
{
    public int health = 100;
    public Texture blood;
    public bool hurt;
    public float hurt_timer;
    public Text Health_text;
    public AudioSource shot;
    bool shot_played;
    public pasue_button puse;
     public Admanger adscript;
     public HardWare_key hard_script;
     private void Start()
     {
          if(SceneManager.GetActiveScene().name== "Game Sean")
              {
                 hard_script=GameObject.Find("FirstPersonCharacter").GetComponent<HardWare_key>();
              }
        Time.timeScale=1;
        puse=GameObject.Find("FirstPersonCharacter").GetComponent<pasue_button>();
         adscript=GameObject.Find("Admanger").GetComponent<Admanger>();
     }
    // Update is called once per frame
    void Update()
    {
        // This branch repeats every frame while health stays at or below zero; index 3 is the
        // game-over canvas in pasue_button's list.
        if(health <= 0)
        {
            Time.timeScale=0;
            hard_script.over=true;
            adscript.fulladd_show();
            puse.can[0].enabled=false;
            puse.can[1].enabled=false;
            puse.can[2].enabled=false;
            puse.can[3].enabled=true;
        }
            Health_text.text=health.ToString();
            if(hurt)
                {
                    hurt_timer+=Time.deltaTime;
                    // The timer uses scaled time, so it stalls while timeScale is 0; clearing
                    // shot_played lets the next hurt play the sound again.
                    if(hurt_timer > 0.5f)
                      {
                        hurt_timer = 0.0f;
                        hurt = false;
                        shot_played = false;
                      }
                }
    }
  void OnGUI()
    {
        if(hurt){
            shot.enabled=true;
            // OnGUI runs several times a frame, so the shot plays once for each hurt.
            if(!shot_played)
                {
                    shot.Play();
                    shot_played = true;
                }
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blood);}
    }
}
