/*
 * Walks an enemy through its waypoints with a CharacterController. Once look is true, the enemy
 * stops, faces fpsTarget and shoots every 2 seconds. lookAtPlayer sets Speed to 0 and clears
 * dopatrol, so the route no longer wraps to its start. Attack raycasts forward and takes 25 health
 * from the Player_Helath on FPSController when it hits a Player. After Dead is set, only
 * Dead_method runs, which disables the controller and holds a fixed pose.
 */
using UnityEngine;

public class Enemy_AI_patrol : MonoBehaviour
{
    public bool dopatrol = true;
    public bool patrol = true;
    public float gravity = 50f;
    Vector3 moveDirections = Vector3.zero;      public Transform[] waypoints;
     public float Speed;
     public int curwaypoint;
     public Vector3 Ttarget;
     public Vector3 moveDirection;
     public Vector3 velocity;
     public bool look;
     public Transform fpsTarget;
     public int Enemy_haelth;
     public Animator ani;
     public Animation animatino;
     public int hitcount;
     public float gun_shot_timer;
     public bool Dead;
     public float animation_stop_timer;
      public GameObject Player_health;

    // Use this for initialization
    void Start()
    {

        animatino = gameObject.GetComponent<Animation>();
         Player_health = GameObject.Find("FPSController");

       patrol = true;
       ani = gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
      CharacterController controller = GetComponent<CharacterController>();
    moveDirections.y -= gravity * Time.deltaTime;
        if(!Dead)
            {
                if (curwaypoint < waypoints.Length)
            {
                Ttarget = waypoints[curwaypoint].position;
                // Flattens the target to the enemy's height so the distance test is horizontal: a
                // waypoint at y 5 with the enemy at y 0 still counts as reached within 1 unit.
                Ttarget.y = transform.position.y;
                moveDirection = Ttarget - transform.position;
                if (moveDirection.magnitude < 1f)
                    {
                    // Snapping avoids overshoot, and the next frame heads for the following
                    // waypoint.
                    transform.position = Ttarget;
                    curwaypoint++;
                    }else
                {
                    transform.LookAt(Ttarget);
                    // The normalized direction gives Speed units per second whatever the distance;
                    // after lookAtPlayer Speed is 0, so the enemy only turns.
                    controller.Move(moveDirection.normalized * Speed * Time.deltaTime);
                }
            }
            else if (dopatrol)
            {
                    // With dopatrol false, curwaypoint stays at waypoints.Length and the walking
                    // block is skipped from then on.
                    curwaypoint = 0;
            }
            

            // A living enemy that has seen the player turns to it, then fires: the patrol above
            // has just turned it to its waypoint.
            if(look)
            {
                gun_shot_timer += Time.deltaTime;
                lookAtPlayer();
                // The first shot comes 2 seconds after look turns true, about 120 frames at 60
                // fps.
                if(gun_shot_timer > 2)
                {
                    gun_shot_timer = 0;
                    Attack();
                }
            }
            }
            if(Dead)
            {
                Dead_method();
            }
    }  

    void lookAtPlayer()
    {
        animatino.Play("Idle Firing");
         Speed = 0;
        dopatrol = false;
        transform.LookAt(fpsTarget.position);
    }
    public void Attack()
    {
        RaycastHit hit;
        // Casts along forward, toward the player that lookAtPlayer turned it to face, with a range
        // of 200.
        Ray shootRay = new Ray(transform.position, transform.forward);
        if (Physics.Raycast(shootRay, out hit, 200))
        {
            if (hit.transform.tag == "Player")
            {
                print("hit");
                // Damage goes to the FPSController found in Start, not to the object the ray hit.
                Player_health.GetComponent<Player_Helath>().health = Player_health.GetComponent<Player_Helath>().health-25;
                   
            }
            Vector3 fwds = transform.TransformDirection(Vector3.forward) * 300;
            Debug.DrawRay(transform.position, fwds, Color.green);
        }
    }

    public void Dead_method()
    {
        // Disabling the controller stops further Move calls and its collisions.
        gameObject.GetComponent<CharacterController>().enabled = false;
        animatino.Play("Idle");
        // The timer keeps counting, so after 2 seconds Stop runs again every frame.
        animation_stop_timer += Time.deltaTime;
        if(animation_stop_timer > 2)
        {
            animatino.Stop();
        }
     // A fixed pose; a dead enemy no longer turns to the player.
     transform.rotation = Quaternion.Euler(270.49f, 90.126f, 179.66f);

    }
}
