/*
 * Saves and restores a scene checkpoint through PlayerPrefs: four character objects and a target
 * object have their positions and Euler angles captured, and sixteen scene objects are tracked by
 * integer flags where 0 means gone or cleared. cundang copies the live scene into fields and calls
 * Save to write them out. Start calls dudang, which calls Load and then applies the values and
 * destroys flagged objects, but only when the stored chushijindu is "false" and the stored level
 * name matches the loaded level. Update keeps reapplying the loaded transforms for the first 0.6
 * seconds, and chushihua writes "true" so the next Start skips restoring.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;

public class cundang2_1 : MonoBehaviour {
    public bool menpaipd;
    /// <summary>
    /// Cached position components, filled either by cundang from the live transforms or by Load
    /// from PlayerPrefs; dudang and Update rebuild Vector3 values from them, so each axis must be
    /// written in the same pass as its siblings.
    /// </summary>
    private float pos_nan1x;
    private float pos_nan1y;
    private float pos_nan1z;
    private float pos_nan2x;
    private float pos_nan2y;
    private float pos_nan2z;
    private float pos_nv1x;
    private float pos_nv1y;
    private float pos_nv1z;
    private float pos_nv2x;
    private float pos_nv2y;
    private float pos_nv2z;
    /// <summary>
    /// Cached Euler angles in degrees, read from Transform.eulerAngles, so each lies in the range 0
    /// to 360 and is written back through eulerAngles as well.
    /// </summary>
    private float rot_nan1x;
    private float rot_nan1y;
    private float rot_nan1z;
    private float rot_nan2x;
    private float rot_nan2y;
    private float rot_nan2z;
    private float rot_nv1x;
    private float rot_nv1y;
    private float rot_nv1z;
    private float rot_nv2x;
    private float rot_nv2y;
    private float rot_nv2z;
    private float pos_targetx;
    private float pos_targety;
    private float pos_targetz;
    private float rot_targetx;
    private float rot_targety;
    private float rot_targetz;
    public GameObject nan1;
    public GameObject nan2;
    public GameObject nv1;
    public GameObject nv2;
    public GameObject target;
    public GameObject juqing1;
    public GameObject juqing2;
    public GameObject juqing3;
    public GameObject juqing4;
    public GameObject juqing5;
    public GameObject juqing6;
    public GameObject juqing7;
    public GameObject juqing8;
    public GameObject shuaguai1;
    public GameObject shuaguai2;
    public GameObject shuaguai3;
    public GameObject shuaguai4;
    public GameObject shuaguai5;
    public GameObject shuaguai6;
    public GameObject shuaguai7;
    public GameObject shuaguai8;
    /// <summary>
    /// Per-object flags, where 1 means keep and 0 means dudang destroys the object; they start at
    /// 1, so an object with no stored key is kept, and cundang only ever lowers them to 0.
    /// </summary>
    private int juqing1pd = 1;
    private int juqing2pd = 1;
    private int juqing3pd = 1;
    private int juqing4pd = 1;
    private int juqing5pd = 1;
    private int juqing6pd = 1;
    private int juqing7pd = 1;
    private int juqing8pd = 1;
    private int shuaguai1pd = 1;
    private int shuaguai2pd = 1;
    private int shuaguai3pd = 1;
    private int shuaguai4pd = 1;
    private int shuaguai5pd = 1;
    private int shuaguai6pd = 1;
    private int shuaguai7pd = 1;
    private int shuaguai8pd = 1;
    private GameObject lw;
    public GameObject tck;
    /// <summary>
    /// Seconds accumulated by Update, used only to limit the transform reapply window to the first
    /// 0.6 seconds.
    /// </summary>
    private float timecc;
    private int cunnum;
    private int fanfucun = 1;
    /// <summary>
    /// Counts up only after lwpd is set by cundang, and Save resets it to 0, so it measures time
    /// since the last save.
    /// </summary>
    private float timelw;
    private bool lwpd;
    void Start() {
       

        // The object deactivates itself at once, but the rest of Start still runs in this call, so
        // the restore and renaming below still happen.
        gameObject.SetActive(false);
        // Both keys are read before the check below so that a value set by chushihua or Save in an
        // earlier session decides whether to restore.
        zhuangtai.loadname = PlayerPrefs.GetString("loadname", zhuangtai.loadname);
        zhuangtai.chushijindu = PlayerPrefs.GetString("chushijindu", zhuangtai.chushijindu);
        lw = GameObject.Find("lianwang");
        // Restoring happens only for the exact string "false", which cundang sets; "true" from
        // chushihua or any other stored value skips dudang.
        if(zhuangtai.chushijindu == "false")
        {
            // A checkpoint saved in another level is ignored, because the transforms and flags
            // belong to the level named in loadname.
            if(zhuangtai.loadname==Application.loadedLevelName)
            {
                dudang();
            }
            if(menpaipd==true)
            {
            }
        }
        else
        {
        }
        // Range with int arguments excludes the upper bound, so num is 0 to 999 and each branch
        // below covers a band of 100; for example num 450 falls into the fifth band.
        int num = UnityEngine.Random.Range(0, 1000);
        string cunname = "a";
        // The bands for 600 to 699 and 700 to 799 produce the same prefix, so that prefix is
        // picked about twice as often as the others.
        if (num < 100)
        {
            cunname = "a";
        }
        else if (num < 200)
        {
            cunname = "f";
        }
        else if (num < 300)
        {
            cunname = "yr";
        }
        else if (num < 400)
        {
            cunname = "kq";
        }
        else if (num < 500)
        {
            cunname = "cao";
        }
        else if (num < 600)
        {
            cunname = "op";
        }
        else if (num < 700)
        {
            cunname = "z";
        }
        else if (num < 800)
        {
            cunname = "z";
        }
        else if (num < 900)
        {
            cunname = "ui";
        }
        else
        {
            cunname = "Mirovio";
        }
        // The final name is the chosen prefix followed by a second, independent random number from
        // 0 to 999.
        gameObject.name = cunname + UnityEngine.Random.Range(0, 1000).ToString();

	}


	// Update is called once per frame
	void Update () {
        // During the first 0.6 seconds the restored pose is pushed back every frame.
        if (timecc < 0.6f) {
            // A zero x position is taken to mean that nothing was loaded, so a checkpoint whose
            // first character stood at exactly x = 0 is not reapplied here, though dudang still
            // applies it once.
            if(pos_nan1x!=0)
            {
                nan1.transform.position = new Vector3(pos_nan1x, pos_nan1y, pos_nan1z);
                nan2.transform.position = new Vector3(pos_nan2x, pos_nan2y, pos_nan2z);
                nv1.transform.position = new Vector3(pos_nv1x, pos_nv1y, pos_nv1z);
                nv2.transform.position = new Vector3(pos_nv2x, pos_nv2y, pos_nv2z);
                nan1.transform.eulerAngles = new Vector3(rot_nan1x, rot_nan1y, rot_nan1z);
                nan2.transform.eulerAngles = new Vector3(rot_nan2x, rot_nan2y, rot_nan2z);
                nv1.transform.eulerAngles = new Vector3(rot_nv1x, rot_nv1y, rot_nv1z);
                nv2.transform.eulerAngles = new Vector3(rot_nv2x, rot_nv2y, rot_nv2z);

                target.transform.position = new Vector3(pos_targetx, pos_targety, pos_targetz);
                target.transform.eulerAngles = new Vector3(rot_targetx, rot_targety, rot_targetz);
                
            }
            
        }
        
        // timecc grows every frame, so after 0.6 seconds the block above stops running for good.
        timecc += Time.deltaTime;
        // lwpd becomes true in cundang and never returns to false here, so timelw keeps rising
        // until the next Save zeroes it.
        if(lwpd==true)
        {
            timelw += Time.deltaTime;
            
        }
        
        // While less than 2 seconds have passed since the last save, or before any save has been
        // made, fanfucun is held at 1.
        if(timelw<2.0f)
        {
            fanfucun = 1;
        }
       
		
	}
     
    /// <summary>
    /// Captures the current checkpoint: it marks progress as not fresh, records the level name,
    /// copies every tracked transform into the fields, lowers flags for objects that are gone or
    /// cleared, and then persists everything through Save.
    /// </summary>
    public void cundang()
    {
        lwpd = true;
        // Setting "false" here is what lets Start call dudang when this level is next loaded.
        zhuangtai.chushijindu = "false";
      
            // Stored so that Start only restores when the same level is loaded again.
            zhuangtai.loadname = Application.loadedLevelName;
            pos_nan1x = nan1.transform.position.x;
            pos_nan1y = nan1.transform.position.y;
            pos_nan1z = nan1.transform.position.z;
            pos_nan2x = nan2.transform.position.x;
            pos_nan2y = nan2.transform.position.y;
            pos_nan2z = nan2.transform.position.z;
            pos_nv1x = nv1.transform.position.x;
            pos_nv1y = nv1.transform.position.y;
            pos_nv1z = nv1.transform.position.z;
            pos_nv2x = nv2.transform.position.x;
            pos_nv2y = nv2.transform.position.y;
            pos_nv2z = nv2.transform.position.z;
            rot_nan1x = nan1.transform.eulerAngles.x;
            rot_nan1y = nan1.transform.eulerAngles.y;
            rot_nan1z = nan1.transform.eulerAngles.z;
            rot_nan2x = nan2.transform.eulerAngles.x;
            rot_nan2y = nan2.transform.eulerAngles.y;
            rot_nan2z = nan2.transform.eulerAngles.z;
            rot_nv1x = nv1.transform.eulerAngles.x;
            rot_nv1y = nv1.transform.eulerAngles.y;
            rot_nv1z = nv1.transform.eulerAngles.z;
            rot_nv2x = nv2.transform.eulerAngles.x;
            rot_nv2y = nv2.transform.eulerAngles.y;
            rot_nv2z = nv2.transform.eulerAngles.z;

            pos_targetx = target.transform.position.x;
            pos_targety = target.transform.position.y;
            pos_targetz = target.transform.position.z;
            rot_targetx = target.transform.eulerAngles.x;
            rot_targety = target.transform.eulerAngles.y;
            rot_targetz = target.transform.eulerAngles.z;

        // Unity's overloaded null check is also true for destroyed objects, so an object destroyed
        // earlier in play gets flag 0 and will be destroyed again on restore.
        if (juqing1 == null)
            {
                juqing1pd = 0;
            }
        if (juqing2 == null)
        {
            juqing2pd = 0;
        }
        if (juqing3 == null)
        {
            juqing3pd = 0;
        }
        if (juqing4 == null)
        {
            juqing4pd = 0;
        }
        if (juqing5 == null)
        {
            juqing5pd = 0;
        }
        if (juqing6 == null)
        {
            juqing6pd = 0;
        }
        if (juqing7 == null)
        {
            juqing7pd = 0;
        }
        if (juqing8 == null)
        {
            juqing8pd = 0;
        }

        // Each spawner's flag drops to 0 either when the spawner is gone or when the guai
        // component on its xuegong_guai object reports qingguaicc as true; otherwise the flag
        // keeps its current value.
        if (shuaguai1)
            if (shuaguai1.GetComponent<shuaguai>().xuegong_guai.GetComponent<guai>().qingguaicc == true)
            {
                shuaguai1pd = 0;
            }
            else { }
        else
            shuaguai1pd = 0;

        if (shuaguai2)
            if (shuaguai2.GetComponent<shuaguai>().xuegong_guai.GetComponent<guai>().qingguaicc == true)
            {
                shuaguai2pd = 0;
            }
            else { }
        else
            shuaguai2pd = 0;

        if (shuaguai3)
            if (shuaguai3.GetComponent<shuaguai>().xuegong_guai.GetComponent<guai>().qingguaicc == true)
            {
                shuaguai3pd = 0;
            }
            else { }
        else
            shuaguai3pd = 0;

        if (shuaguai4)
            if (shuaguai4.GetComponent<shuaguai>().xuegong_guai.GetComponent<guai>().qingguaicc == true)
            {
                shuaguai4pd = 0;
            }
            else { }
        else
            shuaguai4pd = 0;

        if (shuaguai5)
            if (shuaguai5.GetComponent<shuaguai>().xuegong_guai.GetComponent<guai>().qingguaicc == true)
            {
                shuaguai5pd = 0;
            }
            else { }
        else
            shuaguai5pd = 0;

        if (shuaguai6)
            if (shuaguai6.GetComponent<shuaguai>().xuegong_guai.GetComponent<guai>().qingguaicc == true)
            {
                shuaguai6pd = 0;
            }
            else { }
        else
            shuaguai6pd = 0;

        if (shuaguai7)
            if (shuaguai7.GetComponent<shuaguai>().xuegong_guai.GetComponent<guai>().qingguaicc == true)
            {
                shuaguai7pd = 0;
            }
            else { }
        else
            shuaguai7pd = 0;

        if (shuaguai8)
            if (shuaguai8.GetComponent<shuaguai>().xuegong_guai.GetComponent<guai>().qingguaicc == true)
            {
                shuaguai8pd = 0;
            }
            else { }
        else
            shuaguai8pd = 0;

        Save();
        
    }
    /// <summary>
    /// Restores a checkpoint: Load must run first so the fields hold stored values, then the
    /// transforms are applied once and every tracked object whose flag is 0 is destroyed.
    /// </summary>
    public void dudang()
    {
        // Missing keys leave fields at their current values, so an object with no stored position
        // ends up at the field defaults of zero.
        Load();
        nan1.transform.position = new Vector3(pos_nan1x, pos_nan1y, pos_nan1z);
        nan2.transform.position = new Vector3(pos_nan2x, pos_nan2y, pos_nan2z);
        nv1.transform.position = new Vector3(pos_nv1x, pos_nv1y, pos_nv1z);
        nv2.transform.position = new Vector3(pos_nv2x, pos_nv2y, pos_nv2z);
        nan1.transform.eulerAngles = new Vector3(rot_nan1x, rot_nan1y, rot_nan1z);
        nan2.transform.eulerAngles = new Vector3(rot_nan2x, rot_nan2y, rot_nan2z);
        nv1.transform.eulerAngles = new Vector3(rot_nv1x, rot_nv1y, rot_nv1z);
        nv2.transform.eulerAngles = new Vector3(rot_nv2x, rot_nv2y, rot_nv2z);
        target.transform.position = new Vector3(pos_targetx, pos_targety, pos_targetz);
        target.transform.eulerAngles = new Vector3(rot_targetx, rot_targety, rot_targetz);
        
        
        // The extra existence check skips objects already destroyed, so calling dudang twice does
        // not pass a missing object to Destroy.
        if (juqing1pd == 0&&juqing1)
            Destroy(juqing1);
        if (juqing2pd == 0 && juqing2)
            Destroy(juqing2);
        if (juqing3pd == 0 && juqing3)
            Destroy(juqing3);
        if (juqing4pd == 0 && juqing4)
            Destroy(juqing4);
        if (juqing5pd == 0 && juqing5)
            Destroy(juqing5);
        if (juqing6pd == 0 && juqing6)
            Destroy(juqing6);
        if (juqing7pd == 0 && juqing7)
            Destroy(juqing7);
        if (juqing8pd == 0 && juqing8)
            Destroy(juqing8);

        if (shuaguai1pd == 0 && shuaguai1)
            Destroy(shuaguai1);
        if (shuaguai2pd == 0 && shuaguai2)
            Destroy(shuaguai2);
        if (shuaguai3pd == 0 && shuaguai3)
            Destroy(shuaguai3);
        if (shuaguai4pd == 0 && shuaguai4)
            Destroy(shuaguai4);
        if (shuaguai5pd == 0 && shuaguai5)
            Destroy(shuaguai5);
        if (shuaguai6pd == 0 && shuaguai6)
            Destroy(shuaguai6);
        if (shuaguai7pd == 0 && shuaguai7)
            Destroy(shuaguai7);
        if (shuaguai8pd == 0 && shuaguai8)
            Destroy(shuaguai8);

    }
    /// <summary>
    /// Resets the checkpoint marker and writes only that one key, leaving the stored transforms and
    /// flags in place for a later cundang to overwrite.
    /// </summary>
    public void chushihua()
    {
        zhuangtai.chushijindu = "true";
        PlayerPrefs.SetString("chushijindu", zhuangtai.chushijindu);


    }

    /// <summary>
    /// Writes every cached field under a key equal to its field name, which Load reads back under
    /// the same names, so renaming a key on one side breaks restoring.
    /// </summary>
    private void Save()
    {


        // Zeroing timelw here restarts the 2 second window checked in Update.
        timelw = 0.0f;
        PlayerPrefs.SetFloat("pos_nan1x", pos_nan1x);
        PlayerPrefs.SetFloat("pos_nan1y", pos_nan1y);
        PlayerPrefs.SetFloat("pos_nan1z", pos_nan1z);
        PlayerPrefs.SetFloat("pos_nan2x", pos_nan2x);
        PlayerPrefs.SetFloat("pos_nan2y", pos_nan2y);
        PlayerPrefs.SetFloat("pos_nan2z", pos_nan2z);

        PlayerPrefs.SetFloat("pos_nv1x", pos_nv1x);
        PlayerPrefs.SetFloat("pos_nv1y", pos_nv1y);
        PlayerPrefs.SetFloat("pos_nv1z", pos_nv1z);
        PlayerPrefs.SetFloat("pos_nv2x", pos_nv2x);
        PlayerPrefs.SetFloat("pos_nv2y", pos_nv2y);
        PlayerPrefs.SetFloat("pos_nv2z", pos_nv2z);
        
        PlayerPrefs.SetFloat("rot_nan1x", rot_nan1x);
        PlayerPrefs.SetFloat("rot_nan1y", rot_nan1y);
        PlayerPrefs.SetFloat("rot_nan1z", rot_nan1z);
        PlayerPrefs.SetFloat("rot_nan2x", rot_nan2x);
        PlayerPrefs.SetFloat("rot_nan2y", rot_nan2y);
        PlayerPrefs.SetFloat("rot_nan2z", rot_nan2z);

        PlayerPrefs.SetFloat("rot_nv1x", rot_nv1x);
        PlayerPrefs.SetFloat("rot_nv1y", rot_nv1y);
        PlayerPrefs.SetFloat("rot_nv1z", rot_nv1z);
        PlayerPrefs.SetFloat("rot_nv2x", rot_nv2x);
        PlayerPrefs.SetFloat("rot_nv2y", rot_nv2y);
        PlayerPrefs.SetFloat("rot_nv2z", rot_nv2z);

        PlayerPrefs.SetFloat("pos_targetx", pos_targetx);
        PlayerPrefs.SetFloat("pos_targety", pos_targety);
        PlayerPrefs.SetFloat("pos_targetz", pos_targetz);

        PlayerPrefs.SetFloat("rot_targetx", rot_targetx);
        PlayerPrefs.SetFloat("rot_targety", rot_targety);
        PlayerPrefs.SetFloat("rot_targetz", rot_targetz);

        PlayerPrefs.SetInt("juqing1pd", juqing1pd);
        PlayerPrefs.SetInt("juqing2pd", juqing2pd);
        PlayerPrefs.SetInt("juqing3pd", juqing3pd);
        PlayerPrefs.SetInt("juqing4pd", juqing4pd);
        PlayerPrefs.SetInt("juqing5pd", juqing5pd);
        PlayerPrefs.SetInt("juqing6pd", juqing6pd);
        PlayerPrefs.SetInt("juqing7pd", juqing7pd);
        PlayerPrefs.SetInt("juqing8pd", juqing8pd);

        PlayerPrefs.SetInt("shuaguai1pd", shuaguai1pd);
        PlayerPrefs.SetInt("shuaguai2pd", shuaguai2pd);
        PlayerPrefs.SetInt("shuaguai3pd", shuaguai3pd);
        PlayerPrefs.SetInt("shuaguai4pd", shuaguai4pd);
        PlayerPrefs.SetInt("shuaguai5pd", shuaguai5pd);
        PlayerPrefs.SetInt("shuaguai6pd", shuaguai6pd);
        PlayerPrefs.SetInt("shuaguai7pd", shuaguai7pd);
        PlayerPrefs.SetInt("shuaguai8pd", shuaguai8pd);
        PlayerPrefs.SetString("loadname", zhuangtai.loadname);
        PlayerPrefs.SetString("chushijindu", zhuangtai.chushijindu);
        if(menpaipd==true)
        {
        }
        // The difficulty value from zhuangtai is stored under "yutianhard" alongside the
        // checkpoint, but Load does not read it back.
        PlayerPrefs.SetInt("yutianhard", zhuangtai.hard);
    }

    

    /// <summary>
    /// Each read passes the current field as its default, so a key that was never saved leaves the
    /// field unchanged instead of zeroing it.
    /// </summary>
    private void Load()
    {
        pos_nan1x = PlayerPrefs.GetFloat("pos_nan1x", pos_nan1x);
        pos_nan1y = PlayerPrefs.GetFloat("pos_nan1y", pos_nan1y);
        pos_nan1z = PlayerPrefs.GetFloat("pos_nan1z", pos_nan1z);
        pos_nan2x = PlayerPrefs.GetFloat("pos_nan2x", pos_nan2x);
        pos_nan2y = PlayerPrefs.GetFloat("pos_nan2y", pos_nan2y);
        pos_nan2z = PlayerPrefs.GetFloat("pos_nan2z", pos_nan2z);

        pos_nv1x = PlayerPrefs.GetFloat("pos_nv1x", pos_nv1x);
        pos_nv1y = PlayerPrefs.GetFloat("pos_nv1y", pos_nv1y);
        pos_nv1z = PlayerPrefs.GetFloat("pos_nv1z", pos_nv1z);
        pos_nv2x = PlayerPrefs.GetFloat("pos_nv2x", pos_nv2x);
        pos_nv2y = PlayerPrefs.GetFloat("pos_nv2y", pos_nv2y);
        pos_nv2z = PlayerPrefs.GetFloat("pos_nv2z", pos_nv2z);

        rot_nan1x = PlayerPrefs.GetFloat("rot_nan1x", rot_nan1x);
        rot_nan1y = PlayerPrefs.GetFloat("rot_nan1y", rot_nan1y);
        rot_nan1z = PlayerPrefs.GetFloat("rot_nan1z", rot_nan1z);
        rot_nan2x = PlayerPrefs.GetFloat("rot_nan2x", rot_nan2x);
        rot_nan2y = PlayerPrefs.GetFloat("rot_nan2y", rot_nan2y);
        rot_nan2z = PlayerPrefs.GetFloat("rot_nan2z", rot_nan2z);

        rot_nv1x = PlayerPrefs.GetFloat("rot_nv1x", rot_nv1x);
        rot_nv1y = PlayerPrefs.GetFloat("rot_nv1y", rot_nv1y);
        rot_nv1z = PlayerPrefs.GetFloat("rot_nv1z", rot_nv1z);
        rot_nv2x = PlayerPrefs.GetFloat("rot_nv2x", rot_nv2x);
        rot_nv2y = PlayerPrefs.GetFloat("rot_nv2y", rot_nv2y);
        rot_nv2z = PlayerPrefs.GetFloat("rot_nv2z", rot_nv2z);

        pos_targetx = PlayerPrefs.GetFloat("pos_targetx", pos_targetx);
        pos_targety = PlayerPrefs.GetFloat("pos_targety", pos_targety);
        pos_targetz = PlayerPrefs.GetFloat("pos_targetz", pos_targetz);

        rot_targetx = PlayerPrefs.GetFloat("rot_targetx", rot_targetx);
        rot_targety = PlayerPrefs.GetFloat("rot_targety", rot_targety);
        rot_targetz = PlayerPrefs.GetFloat("rot_targetz", rot_targetz);

        juqing1pd = PlayerPrefs.GetInt("juqing1pd", juqing1pd);
        juqing2pd = PlayerPrefs.GetInt("juqing2pd", juqing2pd);
        juqing3pd = PlayerPrefs.GetInt("juqing3pd", juqing3pd);
        juqing4pd = PlayerPrefs.GetInt("juqing4pd", juqing4pd);
        juqing5pd = PlayerPrefs.GetInt("juqing5pd", juqing5pd);
        juqing6pd = PlayerPrefs.GetInt("juqing6pd", juqing6pd);
        juqing7pd = PlayerPrefs.GetInt("juqing7pd", juqing7pd);
        juqing8pd = PlayerPrefs.GetInt("juqing8pd", juqing8pd);

        shuaguai1pd = PlayerPrefs.GetInt("shuaguai1pd", shuaguai1pd);
        shuaguai2pd = PlayerPrefs.GetInt("shuaguai2pd", shuaguai2pd);
        shuaguai3pd = PlayerPrefs.GetInt("shuaguai3pd", shuaguai3pd);
        shuaguai4pd = PlayerPrefs.GetInt("shuaguai4pd", shuaguai4pd);
        shuaguai5pd = PlayerPrefs.GetInt("shuaguai5pd", shuaguai5pd);
        shuaguai6pd = PlayerPrefs.GetInt("shuaguai6pd", shuaguai6pd);
        shuaguai7pd = PlayerPrefs.GetInt("shuaguai7pd", shuaguai7pd);
        shuaguai8pd = PlayerPrefs.GetInt("shuaguai8pd", shuaguai8pd);
        // These two strings are also read in Start; reading them again here keeps zhuangtai in
        // step with storage after any save made since then.
        zhuangtai.loadname = PlayerPrefs.GetString("loadname", zhuangtai.loadname);
        zhuangtai.chushijindu = PlayerPrefs.GetString("chushijindu", zhuangtai.chushijindu);
    }
}
