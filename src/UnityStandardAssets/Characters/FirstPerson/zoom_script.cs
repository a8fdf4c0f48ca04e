/*
 * Switches the first-person view between a zoomed scope mode and normal mode from two UI button
 * handlers. Zooming in shows the scope image, hides the gun and hands, narrows the camera's field
 * of view to 10 and drops mouse-look sensitivity to 0.2 on both axes. Zooming out restores a field
 * of view of 60, sensitivity 2 and the hidden objects. Each handler hides its own button and shows
 * the other, so the two buttons alternate.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

namespace UnityStandardAssets.Characters.FirstPerson
{
                   public class Zoom_script : MonoBehaviour
                    {
                        public GameObject image;
                        public GameObject gun;
                        public GameObject hands;
                         public GameObject zoomin_button;
                        public GameObject zoomout_button;
                        public Camera came;
                        public GameObject fps;
                        public void on_press_zoomin()
                        {
                         
                            image.SetActive(true);
                            gun.SetActive(false);
                            hands.SetActive(false);
                            zoomout_button.SetActive(true);
                            zoomin_button.SetActive(false);
                            // Sensitivity falls tenfold, from 2 to 0.2, alongside a view six times
                            // narrower (60 down to 10), and on_press_zoomout restores both values.
                            came.fieldOfView=10;
                            print("zoom in");
                             fps.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity=0.2f;
                            fps.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity=0.2f;
                        }
                         public void on_press_zoomout()
                        {
                            fps.GetComponent<FirstPersonController>().m_MouseLook.XSensitivity=2f;
                            fps.GetComponent<FirstPersonController>().m_MouseLook.YSensitivity=2f;
                            zoomin_button.SetActive(true);
                            image.SetActive(false);
                            gun.SetActive(true);
                            hands.SetActive(true);
                            zoomout_button.SetActive(false);
                            came.fieldOfView=60f;
                            print("zoom out");
                        }
                    }
}
