using UnityEngine;

// Token: 0x02000510 RID: 1296
public class skyrotate1 : MonoBehaviour
{
	// Token: 0x06001BF6 RID: 7158 RVA: 0x00008DAC File Offset: 0x00006FAC
	private void Start()
	{
	}

	// Token: 0x06001BF7 RID: 7159 RVA: 0x00008DE2 File Offset: 0x00006FE2
	private void Update()
	{
		// This rotates whichever skybox RenderSettings uses at the time, not a fixed material.
		this.num += Time.deltaTime * this.speed;
		RenderSettings.skybox.SetFloat("_Rotation", this.num);
	}

	// Token: 0x04001940 RID: 6464
	public float speed = 1f;

	// Token: 0x04001941 RID: 6465
	private float num;

	// Token: 0x04001942 RID: 6466
	private float num1;
}
