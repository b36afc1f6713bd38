/*
 * Holds two inspector flags, xuanyun and zuijiu, and nothing here reads them.
 */
using UnityEngine;

public class jiguan_bushoujia_zhonglei : MonoBehaviour {
	public bool xuanyun;
	public bool zuijiu;
}
