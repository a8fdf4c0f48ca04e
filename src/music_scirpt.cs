/*
 * Turns background music off and on from two UI buttons, each handler showing the opposite button
 * and enabling or disabling the AudioSource.
 */
using UnityEngine;
public class music_scirpt : MonoBehaviour
{
    public AudioSource music;
    public GameObject b_on;
    public GameObject b_off;
    public void music_off()
    {
        b_off.SetActive(false);
        b_on.SetActive(true);
        music.enabled=false;
    }
     public void music_on()
    {
        b_off.SetActive(true);
        b_on.SetActive(false);
        music.enabled=true;
    }
}
