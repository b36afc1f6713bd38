/*
 * Opens NavigateOpen on GameMgr.Instance.ui_gamerMsg from Caps Lock or both stick buttons. The
 * flags pd and zhuangtai.ui block reopening until the guanbi callback clears them.
 */
using UnityEngine;
using InControl;
using ralretix;
using System;

public class faxianhao : MonoBehaviour {
    private bool pd = false;
	void Start () {
		
	}
	void Update () {
        // && binds before ||, so Caps Lock alone or both sticks held together will trigger it.
        if (Input.GetKeyDown(KeyCode.CapsLock) || InputManager.ActiveDevice.LeftStickButton.IsPressed && InputManager.ActiveDevice.RightStickButton.IsPressed)
        {
            if (!pd&&!zhuangtai.ui)
            {
                pd = true;
                GameMgr.Instance.ui_gamerMsg.NavigateOpen(false,new Action(guanbi));
                zhuangtai.ui = true;
            }
        }
	}
    private void guanbi()
    {
        zhuangtai.ui = false;
        pd = false;
    }
}
