/*
 * Wires up to eight dialogue objects and their canvases to a shared dialogue camera, unless game
 * progress is already past 1, in which case the component removes itself. Update then switches on
 * the first dialogue once more than 3 s have passed while zhuangtai.fuhuoduihua is still 0.
 */
using UnityEngine;
using ralretix;

public class duihua_fuhuo : MonoBehaviour
{
    public GameObject camera_duihua;
    public GameObject duihua_fuhuo0;
    public GameObject canvas_fuhuo0;
    public GameObject duihua_fuhuo1;
    public GameObject canvas_fuhuo1;
    public GameObject duihua_fuhuo2;
    public GameObject canvas_fuhuo2;
    public GameObject duihua_fuhuo3;
    public GameObject canvas_fuhuo3;
    public GameObject duihua_fuhuo4;
    public GameObject canvas_fuhuo4;
    public GameObject duihua_fuhuo5;
    public GameObject canvas_fuhuo5;
    public GameObject duihua_fuhuo6;
    public GameObject canvas_fuhuo6;
    public GameObject duihua_fuhuo7;
    public GameObject canvas_fuhuo7;
    float timecc = 0;    
    float timemax = 3;
    private void Start()
    {
        // Destroy takes effect at the end of the frame, so the return is what keeps the wiring
        // below from running. Disabling also stops Update in the meantime.
        if (DataMgr.Instance.HeroProperty.GameProgress > 1)
        {
            this.enabled = false;
            Destroy(gameObject);
            return;
        }
        // Slot 0 is optional. Slots 1 to 7 are used without a null check, so each one must be
        // assigned along with its canvas.
        if (duihua_fuhuo0)
        {
            duihua_fuhuo0.GetComponent<duihua_tishi>().juqingcamera = camera_duihua;
            canvas_fuhuo0.GetComponent<Canvas>().worldCamera = camera_duihua.GetComponent<Camera>();
            // A value of 1 scales the canvas by screen height only.
            canvas_fuhuo0.GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 1;
        }
        duihua_fuhuo1.GetComponent<duihua_tishi>().juqingcamera = camera_duihua;
        canvas_fuhuo1.GetComponent<Canvas>().worldCamera = camera_duihua.GetComponent<Camera>();
        canvas_fuhuo1.GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 1;

        duihua_fuhuo2.GetComponent<duihua_tishi>().juqingcamera = camera_duihua;
        canvas_fuhuo2.GetComponent<Canvas>().worldCamera = camera_duihua.GetComponent<Camera>();
        canvas_fuhuo2.GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 1;

        duihua_fuhuo3.GetComponent<duihua_tishi>().juqingcamera = camera_duihua;
        canvas_fuhuo3.GetComponent<Canvas>().worldCamera = camera_duihua.GetComponent<Camera>();
        canvas_fuhuo3.GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 1;

        duihua_fuhuo4.GetComponent<duihua_tishi>().juqingcamera = camera_duihua;
        canvas_fuhuo4.GetComponent<Canvas>().worldCamera = camera_duihua.GetComponent<Camera>();
        canvas_fuhuo4.GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 1;

        duihua_fuhuo5.GetComponent<duihua_tishi>().juqingcamera = camera_duihua;
        canvas_fuhuo5.GetComponent<Canvas>().worldCamera = camera_duihua.GetComponent<Camera>();
        canvas_fuhuo5.GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 1;

        duihua_fuhuo6.GetComponent<duihua_tishi>().juqingcamera = camera_duihua;
        canvas_fuhuo6.GetComponent<Canvas>().worldCamera = camera_duihua.GetComponent<Camera>();
        canvas_fuhuo6.GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 1;

        duihua_fuhuo7.GetComponent<duihua_tishi>().juqingcamera = camera_duihua;
        canvas_fuhuo7.GetComponent<Canvas>().worldCamera = camera_duihua.GetComponent<Camera>();
        canvas_fuhuo7.GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 1;
        // This is the integer overload of Random.Range, whose upper bound is excluded, so the
        // result is 2, 3, 4 or 5.
        timemax = Random.Range(2, 6);
    }
    void Update()
    {
        timecc += Time.deltaTime;
        // timecc is never reset, so once past 3 s this check repeats every frame. SetActive(true)
        // on an already active object changes nothing, and the null check covers slot 0 being
        // unassigned or destroyed.
        if (timecc > 3f && zhuangtai.fuhuoduihua == 0)
        {
            if (duihua_fuhuo0)
            {
                duihua_fuhuo0.SetActive(true);
            }
        }
    }    
}
