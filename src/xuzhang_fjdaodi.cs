using UnityEngine;

/// <summary>
/// Forced defeat: undoes what xuzhang_baozou turned on and plays the defeat hit once at Start.
/// </summary>
public class xuzhang_fjdaodi : MonoBehaviour
{
    public GameObject fj;
    // Start is called before the first frame update
    void Start()
    {
        fj.GetComponent<PersonEffect_nan1>().zhouyin_zanting_xj.SetActive(false);
        fj.GetComponent<PersonEffect_nan1>().zhouyin_zanting_qiliu.SetActive(false);
        Camera.main.GetComponent<CC_HueSaturationValue>().enabled = false;

        // Resets the rage value and pause time set by xuzhang_baozou, which otherwise stay in
        // effect.
        zhuangtai.baozou = 1f;
        zhuangtai.zantingtime = 1f;

        fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
        fj.GetComponent<PersonHit_nan1>().state = PersonHit_nan1.Hero_Hit.zhanbai1;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
