using UnityEngine;

// Token: 0x0200050E RID: 1294
public class huanjing_guang : MonoBehaviour
{
	// Token: 0x06001BF0 RID: 7152 RVA: 0x00008DAC File Offset: 0x00006FAC
	private void Start()
	{
	}

	// Token: 0x06001BF1 RID: 7153 RVA: 0x00105BF4 File Offset: 0x00103DF4
	private void Update()
	{
		// timecc cycles through 0 to 2 s. In the first second the glow eases toward high, in the
		// next second it eases toward low, and then it resets.
		this.timecc += Time.deltaTime;
		if (this.timecc < 1f)
		{
			this.caizhi.SetFloat("_MKGlowPower", Mathf.Lerp(this.caizhi.GetFloat("_MKGlowPower"), this.high, Time.deltaTime * 5f));
			return;
		}
		if (this.timecc > 1f && this.timecc < 2f)
		{
			this.caizhi.SetFloat("_MKGlowPower", Mathf.Lerp(this.caizhi.GetFloat("_MKGlowPower"), this.low, Time.deltaTime * 2f));
			return;
		}
		// An exact value of 1 also lands here and restarts the cycle early.
		this.timecc = 0f;
	}

	// Token: 0x04001936 RID: 6454
	public Material caizhi;

	// Token: 0x04001937 RID: 6455
	public float low = 0.05f;

	// Token: 0x04001938 RID: 6456
	public float high = 0.3f;

	// Token: 0x04001939 RID: 6457
	private float timecc;
}
