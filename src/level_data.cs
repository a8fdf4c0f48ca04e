/*
 * Keeps the current level number alive across scene loads and, each time the game scene loads,
 * lays out the player, the enemies and their paired points for that level, then watches the hit
 * counter to declare a win. Level_Data survives reloads, so pasue_button can raise its level and
 * reload the scene. Level then reads it in Start, picks one of five fixed layouts, and each frame
 * compares dead_counter with that level's threshold. A win sets the win flag on HardWare_key and
 * leaves the win canvas enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Holds the level number, 1 to 5, on an object that is kept when a new scene loads.
/// </summary>
public class Level_Data : MonoBehaviour
{
    public int level=1;
   private void Start()
     {
         // Start runs once in this object's life and the object persists, so this wrap to 1
         // applies only when it is first created; later rollovers happen in pasue_button.Next.
         if (level > 5)
         {
             level = 1;
         }
     }
    void Awake()
        {
            // Without this the level value would be lost with the scene each time retry or Next
            // reloads it.
            DontDestroyOnLoad(gameObject);
        }
}

/// <summary>
/// Level N places N+1 enemies, each with two points, so level 3 uses enemey1 to enemey4 and point1
/// to point8.
/// </summary>
public class Level : MonoBehaviour
{
    public int Level_int;
    public GameObject enemey1, enemey2, enemey3, enemey4, enemey5, enemey6, enemey7, enemey8, enemey9, enemey10,Player;
    public GameObject point1,point2,point3,point4, point5,point6,point7,point8,point9,point10,point11,point12,point13,point14,point15,point16,point17,point18, point19,point20;
    /// <summary>
    /// Counts enemy hits, not kills. Player_shooting adds one for each of the first two hits on an
    /// object tagged Enemy.
    /// </summary>
    public int dead_counter;
    public pasue_button puse;
    public HardWare_key hard_script;
     private void Start()
        {
         // hard_script is looked up in the game scene, "Game Sean", where Update writes to it.
         if(SceneManager.GetActiveScene().name== "Game Sean")
              {
                 hard_script=GameObject.Find("FirstPersonCharacter").GetComponent<HardWare_key>();
              }
            puse=GameObject.Find("FirstPersonCharacter").GetComponent<pasue_button>();
            
            // Level_int is copied once here; changing Level_Data.level afterwards has no effect
            // until the scene reloads and Start runs again.
            Level_int=GameObject.Find("Level").GetComponent<Level_Data>().level;
            // A value outside 1 to 5 matches no branch, leaving every object where the scene put
            // it, and then no win threshold in Update can match.
            if(Level_int==1)
            {
                // The player and enemies get world positions, while the points use localPosition,
                // so their coordinates are relative to each point's parent transform.
                Player.transform.position=new Vector3(-231.869f,264.2f,-967.808f);
                enemey1.transform.position=new Vector3(-109.24f,267.72f,-981.11f);
                // point1 and point2 go with enemey1; each later enemy takes the next two points in
                // order.
                point1.transform.localPosition =new Vector3(69.77f,29.46f,118.48f);
                point2.transform.localPosition =new Vector3(87.86f,29.61f,139.53f);

                // enemey2 and its points get the same coordinates in levels 1 and 2.
                enemey2.transform.position=new Vector3(-199.53f,237f,-969.5f);
                point3.transform.localPosition =new Vector3(-9.01f,-1.313f,130.74f);
                point4.transform.localPosition =new Vector3(14.13f,-1.6221f,151.81f);
            }
          else if(Level_int==2)
            {
                // Level 2 adds enemey3 with point5 and point6, for three enemies.
                Player.transform.position=new Vector3(-234.4f,264.2f,-1003.57f);
                enemey1.transform.position=new Vector3(-125.24f,236.68f,-970.11f);
                point1.transform.localPosition =new Vector3(55.64f,-1.72f,123.18f);
                point2.transform.localPosition =new Vector3(67.34f,-1.52f,142.04f);

                enemey2.transform.position=new Vector3(-199.53f,237f,-969.5f);
                point3.transform.localPosition =new Vector3(-9.01f,-1.313f,130.74f);
                point4.transform.localPosition =new Vector3(14.13f,-1.6221f,151.81f);

                enemey3.transform.position=new Vector3(-174.6f,238.28f,-993.9f);
                point5.transform.localPosition =new Vector3(21.54f,1.99f,113.03f);
                point6.transform.localPosition =new Vector3(20.04f,-1.6221f,149.24f);
            }
              else if(Level_int==3)
            {
                        // From level 3 on, the whole layout moves: every enemy and point gets new
                        // coordinates.
                        Player.transform.position=new Vector3( -158.2f,270.02f,-908.06f);
                         enemey1.transform.position=new Vector3(-40.5f,236.9f,-903.8f);
                          point1.transform.localPosition=new Vector3( 137.7f,1.2f,203.66f);
                            point2.transform.localPosition=new Vector3( 155.8f,1.3f,230.5f);

                        enemey2.transform.position=new Vector3(-89.19f,236.6f,-910.15f);
                        point3.transform.localPosition =new Vector3(100.82f,-1.313f,199.8f);
                point4.transform.localPosition =new Vector3(99f,-1.6221f,220.9f);

                enemey3.transform.position=new Vector3(-110.1f,263.27f,-879.7f);
                point5.transform.localPosition =new Vector3(78.64f,25f,229.77f);
                point6.transform.localPosition =new Vector3(98.58f,25f,236.9f);

                // enemey4 first appears here, with point7 and point8.
                enemey4.transform.position=new Vector3(-61.78f,267.83f,-919.3f);
                point7.transform.localPosition =new Vector3( 132.16f,30f,197.04f);
                point8.transform.localPosition =new Vector3(108.16f,30f,185f);


            }
              else if(Level_int==4)
            {
                 Player.transform.position=new Vector3( -235.2f,256.38f,-877.7f);
                  enemey1.transform.position=new Vector3(-174.7f,236.9f,-883.98f);
                   point1.transform.localPosition=new Vector3( 15.98f,1.2f,222.98f);
                            point2.transform.localPosition=new Vector3( -5.7f,1.3f,222.9f);

                 enemey2.transform.position=new Vector3(-152.12f,236.6f,-901.15f);
                        point3.transform.localPosition =new Vector3(35.5f,-1.313f,200.64f);
                point4.transform.localPosition =new Vector3(18.4f,-1.6221f,201.64f);

                enemey3.transform.position=new Vector3(-159.1f,263.27f,-879.7f);
                point5.transform.localPosition =new Vector3(17.5f,25f,229.77f);
                point6.transform.localPosition =new Vector3(37.4f,25f,236.9f);

                enemey4.transform.position=new Vector3(-192.68f,236.6f,-895.05f);
                point7.transform.localPosition =new Vector3( 11.49f,-1.29f,205.05f);
                point8.transform.localPosition =new Vector3(-5.5f,-1.6f,213.6f);

                // Level 4 adds enemey5 with point9 and point10, for five enemies and a threshold
                // of 10 in Update.
                enemey5.transform.position=new Vector3(-113.8f,237.3f,-904.8f);
                point9.transform.localPosition =new Vector3(68.2f,-1.44f,211.99f);
                point10.transform.localPosition =new Vector3(82.5f,-1.38f,204.64f);



            }
             else if(Level_int==5)
            {
                   Player.transform.position=new Vector3( -319.1f,263.9f,-963.5f);
                    enemey1.transform.position=new Vector3(-265.8f,236.9f,-970.7f);
                     point1.transform.localPosition=new Vector3( -77.82f,-0.49f,133.92f);
                            point2.transform.localPosition=new Vector3( -84.7f,0.81f,111.45f);

                 enemey2.transform.position=new Vector3(-244f,236.6f,-996.6f);
                        point3.transform.localPosition =new Vector3(-48.2f,-1.61f,110.39f);
                point4.transform.localPosition =new Vector3(-65.2f,-1.61f,111.16f);

                enemey3.transform.position=new Vector3(-250.5f,258.8f,-967f);
                point5.transform.localPosition =new Vector3(-55.87f,20.59f,149.31f);
                point6.transform.localPosition =new Vector3(-55.24f,20.59f,133.87f);

                enemey4.transform.position=new Vector3(-290.2f,262.22f,-926.6f);
                point7.transform.localPosition =new Vector3( -98.57f,24.15f,182.75f);
                point8.transform.localPosition =new Vector3(-102.9f,24.15f,172.3f);

                enemey5.transform.position=new Vector3(-206f,237.3f,-992f);
                point9.transform.localPosition =new Vector3(-14.81f,-1.61f,111.9f);
                point10.transform.localPosition =new Vector3(-41.85f,-1.61f,123.92f);

                // Level 5 is the last layout: enemey6 with point11 and point12 brings the count to
                // six.
                enemey6.transform.position=new Vector3(-299.8f,236.78f,-895.5f);
                point11.transform.localPosition =new Vector3(-105.99f,-1.61f,197.53f);
                point12.transform.localPosition =new Vector3(-105.7f,-1.61f,219.79f);


            }
        }
    /// <summary>
    /// Once the counter matches, the win block runs again every frame, since nothing here resets
    /// dead_counter; it stops only if the counter changes or the scene reloads.
    /// </summary>
    void Update()
    {
        // Each threshold is twice the number of enemies the level places, because an enemy dies on
        // its second hit and each of its first two hits adds one. Level 1 places two enemies, so
        // 2×2 = 4. Level 5 places six, so 2×6 = 12. The test needs the counter to match exactly.
        if(Level_int==1&& dead_counter==4)
        {
            // Unlike the death branch in Player_Helath, winning leaves Time.timeScale unchanged.
            hard_script.win=true;
            // Canvases 0 to 3 (controls, text points, pause, game over) are hidden so only the win
            // canvas at index 4 shows, following the index list in pasue_button.
            puse.can[0].enabled=false;
            puse.can[1].enabled=false;
            puse.can[2].enabled=false;
            puse.can[3].enabled=false;
            puse.can[4].enabled=true;
        }
        else if(Level_int==2&&dead_counter==6)
        {
            hard_script.win=true;
            puse.can[0].enabled=false;
            puse.can[1].enabled=false;
            puse.can[2].enabled=false;
            puse.can[3].enabled=false;
            puse.can[4].enabled=true;
        }
        else if(Level_int==3 && dead_counter==8)
        {
            hard_script.win=true;
            puse.can[0].enabled=false;
            puse.can[1].enabled=false;
            puse.can[2].enabled=false;
            puse.can[3].enabled=false;
            puse.can[4].enabled=true;
        }
         else if(Level_int==4 && dead_counter==10)
        {
            hard_script.win=true;
            puse.can[0].enabled=false;
            puse.can[1].enabled=false;
            puse.can[2].enabled=false;
            puse.can[3].enabled=false;
            puse.can[4].enabled=true;
        }
         else if(Level_int==5 && dead_counter==12)
        {
            // Level 5 ends with the same win steps; pasue_button.Next then wraps the level back to
            // 1.
            hard_script.win=true;
            puse.can[0].enabled=false;
            puse.can[1].enabled=false;
            puse.can[2].enabled=false;
            puse.can[3].enabled=false;
            puse.can[4].enabled=true;
        }
    }
}
