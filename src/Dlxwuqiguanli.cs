/*
 * Each frame, reads the weapon kind number from GarrovelCaozuo on the same object, shows only that
 * weapon's objects and hides the rest. It also passes the matching pofang object to
 * GarrovelEffect, so that component works with the current weapon. Both components must be on this
 * GameObject, or GetComponent returns null and Update throws.
 */
using UnityEngine;

public class Dlxwuqiguanli : MonoBehaviour
{
    //存储物品
    public GameObject jian1;
    public GameObject jian2;
    public GameObject jian1pofang;
    public GameObject jian2pofang;

    public GameObject dajian;
    public GameObject dajianpofang;

    public GameObject dachui;
    public GameObject dachuipofang;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Values other than 1, 2 or 3 match no branch, so the objects and GarrovelEffect fields
        // keep whatever the last matching frame left.
        if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
        {
            jian1.SetActive(true);
            jian2.SetActive(true);

            // The sword pofang objects are neither shown nor hidden here; only the other weapons'
            // objects are turned off.
            dajian.SetActive(false);
            dajianpofang.SetActive(false);
            dachui.SetActive(false);
            dachuipofang.SetActive(false);


            // Twin swords fill two GarrovelEffect slots; only this branch sets pofangcaizhi3, so after
            // switching to 2 or 3 it keeps the sword object.
            this.gameObject.GetComponent<GarrovelEffect>().pofangcaizhi2 = jian1pofang;
            this.gameObject.GetComponent<GarrovelEffect>().pofangcaizhi3 = jian2pofang;
        }
        else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 2)
        {
            dajian.SetActive(true);

            jian1.SetActive(false);
            jian1pofang.SetActive(false);
            jian2.SetActive(false);
            jian2pofang.SetActive(false);
            dachui.SetActive(false);
            dachuipofang.SetActive(false);

            // Only the slot is assigned; this branch never activates dajianpofang itself.
            this.gameObject.GetComponent<GarrovelEffect>().pofangcaizhi2 = dajianpofang;
        }
        else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 3)
        {
            dachui.SetActive(true);

            jian1.SetActive(false);
            jian1pofang.SetActive(false);
            jian2.SetActive(false);
            jian2pofang.SetActive(false);
            dajian.SetActive(false);
            dajianpofang.SetActive(false);

            this.gameObject.GetComponent<GarrovelEffect>().pofangcaizhi2 = dachuipofang;
        }
    }
}
