/*
 * Sets the boss's ShixueCaozuo.zhonglei to 6, once, in Start.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ralretix;

public class Shixue_hard : MonoBehaviour
{
	public GameObject boss;

	private void Start()
	{
		boss.GetComponent<ShixueCaozuo>().zhonglei = 6;
	}
}
