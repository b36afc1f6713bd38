using UnityEngine;

// Token: 0x0200050F RID: 1295
public class skyrotate : MonoBehaviour
{
	// Token: 0x06001BF3 RID: 7155 RVA: 0x00008DAC File Offset: 0x00006FAC
	private void Start()
	{
	}

	// Token: 0x06001BF4 RID: 7156 RVA: 0x00008DB8 File Offset: 0x00006FB8
	private void Update()
	{
		// The angle accumulates without wrapping, at speed times one per second.
		this.num += Time.deltaTime * this.speed;
		this.sky.SetFloat("_Rotation", this.num);
	}

	// Token: 0x0400193B RID: 6459
	public Material sky;

	// Token: 0x0400193C RID: 6460
	public float speed = 1f;

	// Token: 0x0400193D RID: 6461
	private float num;

	// Token: 0x0400193E RID: 6462
	private float num1;
}
