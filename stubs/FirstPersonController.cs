// Stand-in for the Standard Assets first-person controller, which can't be had here: only the
// look sensitivities that Zoom_script sets, at the scene's normal 2 and 2.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class MouseLook
    {
        public float XSensitivity = 2f;
        public float YSensitivity = 2f;
    }

    public class FirstPersonController : MonoBehaviour
    {
        public MouseLook m_MouseLook = new MouseLook();
    }
}
