/*
 * Keeps this character placed and warns when target strays too far from it. While timecc is below
 * 0.3 it pins the character, turns target toward it and disables its NavMeshAgent. It uses a fixed
 * start spot, or pos4 once the character has come within 10 units of it, and in that case also
 * moves the xunluo nv2. Beyond genzongjuli it opens the tck popup once, counts down in the popup
 * text and shows chaoshi when time runs out; coming back within 40 units resets all of this.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

[Serializable]
public partial class gongzifanhui : MonoBehaviour
{
    public GameObject pos4;

    public GameObject banchengnv2pos;

    public GameObject target;

    public GameObject tck;

    private int numcc;

    public GameObject chaoshi;

    private bool bancheng;

    public float genzongjuli = 40f;

    private float timecc = 10f;

    private float timedaojishi = 11f;
    Vector3 pos;

    private void Start()
    {
        pos = new Vector3(-6f, 0f, -29f);
        target.transform.LookAt(gameObject.transform);
        target.transform.eulerAngles = new Vector3(0f, target.transform.eulerAngles.y, 0f);
    }

    private void Update()
    {
        if (Vector3.SqrMagnitude(gameObject.transform.position - pos4.transform.position) < 100f)
        {
            // bancheng latches: nothing here clears it.
            bancheng = true;
        }
        timecc += Time.deltaTime;
        // timecc starts at 10 and only grows here, so this block runs only if timecc is lowered
        // below 0.3.
        if (timecc < 0.3f)
        {
            if (!bancheng)
            {
                gameObject.transform.localPosition = pos;
                gameObject.GetComponent<xunluo>().numgongzi = 0;
                target.transform.LookAt(gameObject.transform);
                target.transform.eulerAngles = new Vector3(0f, target.transform.eulerAngles.y, 0f);
                gameObject.GetComponent<NavMeshAgent>().enabled = false;
            }
            else
            {
                gameObject.GetComponent<xunluo>().nv2.transform.position = banchengnv2pos.transform.position;
                gameObject.transform.position = pos4.transform.position;
                gameObject.GetComponent<xunluo>().numgongzi = 3;
                target.transform.LookAt(gameObject.transform);
                target.transform.eulerAngles = new Vector3(0f, target.transform.eulerAngles.y, 0f);
                gameObject.GetComponent<NavMeshAgent>().enabled = false;
            }
        }
        float value = Vector3.Distance(target.transform.position, gameObject.transform.position);
        // numcc makes the popup open only once per excursion; it is cleared only when the distance
        // falls to 40 or less.
        if (value > genzongjuli && numcc == 0)
        {
            numcc = 1;
            tck.GetComponent<tanchukuang>().open = true;
            tck.GetComponent<tanchukuang>().gongzi_open();
        }
        if (value <= 40f)
        {
            numcc = 0;
            tck.GetComponent<tanchukuang>().open = false;
            chaoshi.SetActive(value: false);
        }
        if (value > genzongjuli)
        {
            if (timedaojishi > 0f)
            {
                timedaojishi -= Time.deltaTime;
            }
            else
            {
                timedaojishi = 0f;
            }
            tck.GetComponent<tanchukuang>().wenzi = "超出跟踪范围啦，小心失去线索哦！ " + (int)timedaojishi + "秒";
            // The countdown starts at 11 the first time and at 10 after any return, so chaoshi
            // appears after about 10 or 9 seconds out of range.
            if (timedaojishi < 1f)
            {
                chaoshi.SetActive(value: true);
            }
        }
        else
        {
            timedaojishi = 10f;
        }
    }
}
