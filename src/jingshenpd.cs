using UnityEngine;

// Token: 0x02000586 RID: 1414
public class jingshenpd : MonoBehaviour
{
	// Token: 0x06001E09 RID: 7689 RVA: 0x00008DAC File Offset: 0x00006FAC
	private void Start()
	{
	}

	// Token: 0x06001E0A RID: 7690 RVA: 0x00008DAC File Offset: 0x00006FAC
	private void Update()
	{
	}

	// Token: 0x04001BF4 RID: 7156
	public GameObject ren;

	// Token: 0x04001BF5 RID: 7157
	public float juli = 4f;
}
