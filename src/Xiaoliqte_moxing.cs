/*
 * Each frame, shows one of two models based on flags in zhuangtai, activating one and deactivating
 * the other.
 */
using UnityEngine;

public class Xiaoliqte_moxing : MonoBehaviour
{
    public GameObject meimei;
    public GameObject meimei_dudou;
    // Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// shipin19 takes priority when both flags are 1; when neither is 1, both objects keep
		// their current state.
		if(zhuangtai.shipin19 == 1)
        {
            if(!meimei.activeSelf)
                meimei.SetActive(true);
            if(meimei_dudou.activeSelf)
                meimei_dudou.SetActive(false);
        }
		else if(zhuangtai.shipin19_2 == 1)
        {
            if(!meimei_dudou.activeSelf)
                meimei_dudou.SetActive(true);
            if(meimei.activeSelf)
                meimei.SetActive(false);
        }
	}
}
