/*
 * Runs every frame in a scene. It sets the target frame rate on wake and shows or locks the cursor
 * according to the last input device. It also clears a fixed set of zhuangtai flags and hides
 * heiping when X is pressed.
 */
using UnityEngine;
using ralretix;
public class dudang_shiwanno : MonoBehaviour
{
    public GameObject heiping;
    void Start()
    {

    }
    void Awake()
    {
        Application.targetFrameRate = 120;
    }
    void Update()
    {
        if (Debug.isDebugBuild && Input.GetKeyDown(KeyCode.P))
        {
            print("-----****///");
            // In debug builds only, P deletes all saved PlayerPrefs data.
            PlayerPrefs.DeleteAll();
        }
        // With joystick or keyboard input the cursor is hidden and locked; otherwise it is shown
        // and free.
        if(DataMgr.LastInputIsJoystickOrKeyboard)
        {
            Cursor.visible = false;
            Cursor.lockState = CursorLockMode.Locked;
        }
		else
		{
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
        }




        // These flags are forced to false every frame, so a true value set elsewhere lasts only
        // until this Update runs again.
        zhuangtai.dudangpd = false;
         zhuangtai.ui = false;
         zhuangtai.ansha1 = false;
         zhuangtai.ansha2 = false;
         zhuangtai.ansha3 = false;
         zhuangtai.diaoxiaqu1 = false;
         zhuangtai.diaoxiaqu2 = false;
         zhuangtai.diaoxiaqu3 = false;
         zhuangtai.diaoxiaqu4 = false;
         zhuangtai.diaoxiaqu5 = false;
         zhuangtai.kaimen1 = false;
         zhuangtai.kaimen2 = false;
         zhuangtai.kaimen3 = false;
         zhuangtai.kaimen4 = false;
         zhuangtai.kaimen5 = false;
         zhuangtai.kaimen6 = false;
        // Instance is null-checked first; heiping is optional and is only hidden, never shown
        // again here.
        if (JoyStickMapping.Instance != null && JoyStickMapping.Instance.X_WasPressed)
        {
            if (heiping)
            {
                heiping.SetActive(false);
            }
            
        }
    }
}
