/*
 * Confirmation dialog that wipes all game data through DataMgr, then navigates back. The OK button
 * stays disabled, and confirm input is ignored, until 3 seconds have passed since enabling. Cancel
 * resets that wait and navigates back.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{ 
  public class UI_Setting_ClearData : UI_Navigate 
  {
    public Button btnOK;
    //--------计时器--------
    private float timeDelay;
    const float KDelay = 3;

    protected override void Action_Button1()
    {
      if (timeDelay < KDelay) return;

      print("------------!!!!!!!!!!Clear all game data!");
      DataMgr.ClearAllGameData();
      NavigateBack();


    }
    protected override void Action_Button2()
    {
      timeDelay = 0;
      btnOK.interactable = false;
      NavigateBack();
    }
    void OnEnable()
    {
      btnOK.interactable = false;
      timeDelay = 0;
    }
    protected override void Update()
    {
      base.Update();

      // Unscaled time keeps the countdown running even when the time scale is 0.
      timeDelay += Time.unscaledDeltaTime;
      if (timeDelay > KDelay)
      {
        btnOK.interactable = true;
      }
    }

    public void Btn_OK()
    {
      Action_Button1();
    }
    public void Btn_Cancel()
    {
      Action_Button2();
    }
  }
}
