/*
 * Drives a vertical menu whose buttons are the Button children of btnsRoot, with imgBtnSelected
 * placed over the selected one. Selection moves through up/down input or pointer hover. Confirming
 * plays the button's Pressed trigger, then either navigates back or opens the matching entry of
 * UIs. Subclasses choose the start index, the greyed-out indices and the click action. After a
 * confirm, hasClick blocks pointer hover and clicks until the menu is enabled again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace ralretix
{
  public class UI_Setting : UI_Navigate
  {
    public int initSelectedIndex = -1;
    public bool bLastBtnIsBack = true;
    public Transform btnsRoot;
    public Image imgBtnSelected;
    [Header("reference")]
    public UI_Navigate[] UIs;
    public int indexSelected;

    Button[] btns;
    protected bool hasClick;
    //======================================‘event------------------------
    protected virtual void Awake()
    {
      // The order of these buttons defines the indices used by indexSelected, UIs and the
      // not-active list.
      btns = btnsRoot.GetComponentsInChildren<Button>();
      // The highlight's first child stays hidden until DelayShow reveals it 0.1 s after enabling,
      // and it is hidden again after each confirm.
      imgBtnSelected.transform.GetChild(0).gameObject.SetActive(false);
    }
    protected virtual void OnEnable()
    {
      // The WaitForSeconds delays use scaled time, so a time scale of 0 would stall them.
      Time.timeScale = 1;
      SetImageEnable();
      hasClick = false;
      if (IsEnterOrBack)
      {
        // A non-negative initSelectedIndex set in the inspector wins over the subclass default.
        // The earlier SetImageEnable drew the old index, so the highlight is drawn again here.
        indexSelected = initSelectedIndex >= 0 ? initSelectedIndex : GetInitSelectedIndex();
        SetImageEnable();
      }
      imgBtnSelected.transform.position = btns[indexSelected].transform.position;
      StartCoroutine(DelayShow());

      if (UI_Menu.Instance != null && UI_Menu.Instance.gameObject.activeInHierarchy)
      {
        SetBtnTxtColor();
      }
    }
    IEnumerator DelayShow()
    {
      yield return new WaitForSeconds(0.1f);
      imgBtnSelected.transform.GetChild(0).gameObject.SetActive(true);
    }
    //---------------------按钮初始高亮位置---------------
    protected virtual int GetInitSelectedIndex()
    {
      // Needs at least four buttons unless a subclass overrides this or initSelectedIndex is set.
      return 3;
    }
    //======================================‘按钮PlayerInput_event------------------------
    protected override void Action_Up()
    {
      Action_UpDown(1);
    }
    protected override void Action_Down()
    {
      Action_UpDown(-1);
    }
    private void Action_UpDown(int result)
    {
      // Up lowers the index and wraps: with 5 buttons, 0 becomes 4. Down wraps 4 back to 0.
      if (result > 0)//up
      {
        if (--indexSelected < 0) indexSelected = btns.Length - 1;
      }
      else//down
      {
        if (++indexSelected >= btns.Length) indexSelected = 0;
      }

      OnSelected();
    }


    protected override void Action_Button1()
    {
      var notActiveIndex = GetNotActiveIndex();
      // A greyed-out index ignores confirm completely, with no sound, no animation and hasClick
      // left false.
      if (notActiveIndex != null && notActiveIndex.Contains(indexSelected))
      {
        print("you pressed not actived button!");
        return;
      }

      hasClick = true;
      SetImageEnable();
      StartCoroutine(DelayAction());

      if (indexSelected != btns.Length - 1)
      {
        if (SoundMgr.Instance) SoundMgr.Instance.PLay_AB();
      }
    }
    protected override void Action_Button2()
    {
      NavigateBack();
    }


    void DelayJumpScene()
    {
      SceneManager.LoadScene(0);
    }
    void SetBtnBgAndTips()
    {
      imgBtnSelected.transform.position = btns[indexSelected].transform.position;
    }
    protected virtual void OnSelected()
    {
      SetImageEnable();
      if (SoundMgr.Instance) SoundMgr.Instance.Play_UpDown();

      if (UI_Menu.Instance != null && UI_Menu.Instance.gameObject.activeInHierarchy)
      {
        SetBtnTxtColor();
      }
    }
    public void OnPointerInter(int index)
    {
      if (hasClick) return;

      if (indexSelected != index)
      {
        indexSelected = index;
        OnSelected();
      }
    }
    //---------------------:选项文字颜色-----------
    void SetBtnTxtColor()
    {
      // Runs only while UI_Menu is active and replaces SetImageEnable's colors: selected text is
      // white and the rest half transparent.
      Color color_notSelectd = new Color(1, 1, 1, 0.5f);

      for (int i = 0; i < btns.Length; i++)
      {
        btns[i].GetComponentInChildren<Text>().color = i == indexSelected ? Color.white : color_notSelectd;
      }
    }
    public void BtnDown(int index)
    {
      if (hasClick) return;

      indexSelected = index;
      SetBtnBgAndTips();
      Action_Button1();
    }
    void SetImageEnable()
    {
      Color color_active = new Color(1, 1, 1, 1);
      Color color_disable = new Color(0.3f, 0.3f, 0.3f, 1);

      SetBtnBgAndTips();
      for (int i = 0; i < btns.Length; i++)
      {
        Animator anim = btns[i].GetComponent<Animator>();
        if (anim)
        {
          anim.SetTrigger(i == indexSelected ? "Highlighted" : "Normal");
        }

        var notActiveIndex = GetNotActiveIndex();
        var isNotAtive = notActiveIndex != null && notActiveIndex.Contains(i);

        // Greyed-out buttons are dark grey whether selected or not, and all others are full white.
        btns[i].GetComponentInChildren<Text>().color = i == indexSelected ?
          isNotAtive ? color_disable : Color.white :
          isNotAtive ? color_disable : color_active;
      }
    }
    IEnumerator DelayAction()
    {
      Animator anim = btns[indexSelected].GetComponent<Animator>();
      if (anim)
      {
        anim.SetTrigger("Pressed");
      }
      yield return new WaitForSeconds(0.01f);
      // When bLastBtnIsBack is false, the last button opens its UIs entry like any other button.
      if (bLastBtnIsBack && indexSelected == btns.Length - 1)
      {
        NavigateBack();
      }
      else
      {
        OnClick(indexSelected);
      }

      imgBtnSelected.transform.GetChild(0).gameObject.SetActive(false);
    }
    protected virtual void OnClick(int index)
    {
      // UIs must hold an entry at every index that can be confirmed.
      UIs[index].NavigateOpen(false, null);
    }
    /// <summary> 不激活的反色按钮</summary>
    protected virtual List<int> GetNotActiveIndex()
    {
      return null;
    }
  }
}
