using UnityEngine;

public class Player_shooting : MonoBehaviour
{
    public Level levelobje;
    public AudioSource firesound; 
    void Start()
    {
         levelobje=GameObject.Find("FirstPersonCharacter").GetComponent<Level>();
    }
    
    public void Fire()
    {
        firesound.enabled=true;
        firesound .Play();
        RaycastHit hit;
       Ray newRay = new Ray(transform.position, transform.forward);
       print ("Perss Fire");
        // Casts 1000 units along this object's forward axis. A miss, or a hit on anything not
        // tagged Enemy, only plays the fire sound.
        if (Physics.Raycast(newRay, out hit, 1000)) 
        {
       Vector3 fwd = transform.TransformDirection (Vector3.forward) * 1000;
          Debug.DrawRay(transform.position,fwd, Color.green);
               if (hit.transform.tag=="Enemy")
               {
                // Adds one to the level counter for each of an enemy's first two hits; a hit on a
                // dead enemy counts nothing. The first hit sets look and the second sets Dead.
                if (!hit.transform.GetComponent<Enemy_AI_patrol>().Dead)
                    levelobje.dead_counter++;
                hit.transform.GetComponent<Enemy_AI_patrol>().hitcount +=1;
                if (hit.transform.GetComponent<Enemy_AI_patrol>().hitcount>=1)
                {
                  hit.transform.GetComponent<Enemy_AI_patrol>().look=true;
                }
                    if(hit.transform.GetComponent<Enemy_AI_patrol>().hitcount>=2)
                    { 
                   hit.transform.GetComponent<Enemy_AI_patrol>().Dead=true;
                      print("Enemy Dead");
                      
                    }
                  print("fire");
               }
          
        }
    }
	
}
