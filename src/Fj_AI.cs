/*
 * Draws one integer from 0 to 3 at start and gives it to both FjCaozuo and FjAttack.
 */
using UnityEngine;

public class Fj_AI : MonoBehaviour
{
    void Start()
    {
        int weizhi = Random.Range(0, 4);
        gameObject.GetComponent<FjCaozuo>().zhonglei = weizhi;
        gameObject.GetComponent<FjAttack>().wuqinum = weizhi;
    }

    void Update()
    {

    }
}
