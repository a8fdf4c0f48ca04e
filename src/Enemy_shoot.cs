/*
 * Fires a forward raycast once per second. On striking a Player-tagged object, it takes 25 from
 * that object's Player_Helath health and sets its hurt flag.
 */
using UnityEngine;

public class Enemy_shoot : MonoBehaviour
{
    public float gun_timer;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        gun_timer += Time.deltaTime;
        if (gun_timer >= 1)
        {
            Attacks();
            // Reset to 0 rather than reduced by 1, so a frame ending at 1.3 seconds drops the
            // extra 0.3.
            gun_timer = 0;
        }
    }
 
    public void Attacks()
    {
        RaycastHit hit;
        Ray shootRay = new Ray(transform.position, transform.forward);
        if (Physics.Raycast(shootRay, out hit, 1000000f))
        {
           if (hit.transform.tag == "Player")
            {
                hit.transform.GetComponent<Player_Helath>().health = hit.transform.GetComponent<Player_Helath>().health - 25;
                 hit.transform.GetComponent<Player_Helath>().hurt = true;
                   print("fire fire");
                   }
            
        }
        Vector3 fwds = transform.TransformDirection(Vector3.forward) * 10000;
        Debug.DrawRay(transform.position, fwds, Color.green);
    }
}
