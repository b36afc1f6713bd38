/*
 * Spawns hit or guard effects on a character. State flags in zhuangtai decide whether a prefab is
 * dropped or swapped. The prefab is oriented with the shared rotation cc, which is the character's
 * rotation plus the given angles. The final prefab's name picks which sound plays. At the two
 * highest quality levels, extra randomly placed splatter prefabs may follow. A camera effect's
 * intensity can also be set by reflection.
 */
using UnityEngine;
using DG.Tweening;
public partial class PersonHit_nan1 : MonoBehaviour
{
	/// <summary>
	/// Static, so one value is shared by every instance; it starts at 999.
	/// </summary>
	public static float beidahou_time=999;

    public enum Hero_Hit
    {
        hit0,
        hit1,hit1_qiboss,hit2,hit2_1,hit3,hit4,
            xiahua_hit,
            cikejiaohu,
            shixuejiaohu,
            tufujiaohu,
            bgoujiaohu,
            die,
            die1,
        putongfangyu,
        zhongjifangyu,
        zhanbai1,zhanbai2,zhanbai3,
            tuijiguan,
            tuijiguanxunhuan,
            tuimen,fuhuo, non
    }
    /// <summary>
    /// The x, y and z angles are added to the character's Euler rotation, and posy raises the spawn
    /// point above the transform. Later name checks see the prefab after any swap.
    /// </summary>
    public void dajitexiao(GameObject texiao,float x,float y,float z, float posy)
	{
		// With zhuangtai.red off, blood-style effects are skipped, so nothing spawns and no sound
		// plays.
		if (!zhuangtai.red)
        {
			if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name=="Blood_Splash_Cone"
				|| texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
				return;
			}
        }
		// A shezhi below 3 also drops three of these effects, while xuejiboss and shujingxue still
		// pass.
		if (zhuangtai.shezhi < 3)
		{
			if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
			{
				return;
			}
		}

		Vector3 euler = this.transform.rotation.eulerAngles;
		euler += new Vector3(x,y,z);
		// cc is reused for every Instantiate here and is overwritten later for the splatters.
		cc.eulerAngles = euler;
		// Any fanghuzhaonum of zero or more replaces the effect with fanghutexiao. The shakes run
		// only for the object named fj.
		if (zhuangtai.fanghuzhaonum>=0)
		{
			texiao = fanghutexiao;

			if (this.gameObject.name == "fj")
            {
				Camera.main.GetComponent<CameraShake>().Shake(this.gameObject,2.3f, 5f);
				shoubing_shake.Shake(this.gameObject,2.2f, 0.5f);
				
			}

        }
		// This runs after the shield swap, so it applies only if dajitexiaofj is still the chosen
		// prefab.
		if (!zhuangtai.red)
        {
			if (texiao.name == "dajitexiaofj")
			{
				texiao = texiao2;
			}
        }
		// For example, a posy of 1.2 becomes 0.54 when biangoupd is set.
		if (this.gameObject.GetComponent<PersonAnimation_nan1> ().biangoupd)
        {
			posy -= 0.66f;
        }
			
		Instantiate (texiao, transform.position + new Vector3(0,posy,0), cc);

		// fangyutexiao plays the guard sound. The voice line plays only while caozuo_nan1 is
		// enabled.
		if (texiao.name != "fangyutexiao")
		{
			if (texiao.name == "dajitexiao" || texiao.name == "dajitexiaofj" || (texiao.name == "quantou" && !zhuangtai.red))
			{
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else if (texiao.name == "quantou")
			{
				shoujiyinxiao.GetComponent<shouji_muisc>().quantouyinxiao();
			}
			if (this.gameObject.GetComponent<caozuo_nan1>().enabled)
			{
				shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
			}
		}
		else
		{
			shoujiyinxiao.GetComponent<shouji_muisc>().fangyuyinxiao();
		}
		// This compares object references, so it needs the same prefab object as texiao1 or
		// texiao2, not just a matching name.
		if(QualitySettings.GetQualityLevel()==4 || QualitySettings.GetQualityLevel()==5)
		{
		    if(texiao==texiao1 || texiao==texiao2)
			{
				// Random.Range(0, 8) yields 0 to 7, so an xueji_xueliang of 2 gives a 2 in 8
				// chance, and only while grounded.
				if (Random.Range(0, 8) < zhuangtai.xueji_xueliang&&this.GetComponent<CharacterController>().isGrounded)
				{
					// The integer maximum is excluded, so this picks one of six prefabs.
					int xueliang=Random.Range(1, 7);
					euler = new Vector3(90, Random.Range(0, 360), 0);
					cc.eulerAngles = euler;
					if(xueliang==1)
					{
						// Each random term spans 0 to 1.7, so x and z land between -1.7 and 1.7.
						// Prefabs 1 to 3 sit at 0.18 height and 4 to 6 at 0.8.
						Instantiate (zhuangtai.xuejitexiao_new1, transform.position + new Vector3(0,0.18f,0)+new Vector3(Random.Range(0, 18)*0.1f, 0, Random.Range(0, 18)*0.1f)-new Vector3(Random.Range(0, 18)*0.1f, 0, Random.Range(0, 18)*0.1f), cc);
					}
					else if(xueliang==2)
					{
						Instantiate (zhuangtai.xuejitexiao_new2, transform.position + new Vector3(0,0.18f,0)+new Vector3(Random.Range(0, 18)*0.1f, 0, Random.Range(0, 18)*0.1f)-new Vector3(Random.Range(0, 18)*0.1f, 0, Random.Range(0, 18)*0.1f), cc);
					}
					else if(xueliang==3)
					{
						Instantiate (zhuangtai.xuejitexiao_new3, transform.position + new Vector3(0,0.18f,0)+new Vector3(Random.Range(0, 18)*0.1f, 0, Random.Range(0, 18)*0.1f)-new Vector3(Random.Range(0, 18)*0.1f, 0, Random.Range(0, 18)*0.1f), cc);
					}
					else if(xueliang==4)
					{
						Instantiate (zhuangtai.xuejitexiao_new4, transform.position + new Vector3(0,0.8f,0)+new Vector3(Random.Range(0, 18)*0.1f, 0, Random.Range(0, 18)*0.1f)-new Vector3(Random.Range(0, 18)*0.1f, 0, Random.Range(0, 18)*0.1f), cc);
					}
					else if(xueliang==5)
					{
						Instantiate (zhuangtai.xuejitexiao_new5, transform.position + new Vector3(0,0.8f,0)+new Vector3(Random.Range(0, 18)*0.1f, 0, Random.Range(0, 18)*0.1f)-new Vector3(Random.Range(0, 18)*0.1f, 0, Random.Range(0, 18)*0.1f), cc);
					}
					else if(xueliang==6)
					{
						Instantiate (zhuangtai.xuejitexiao_new6, transform.position + new Vector3(0,0.8f,0)+new Vector3(Random.Range(0, 18)*0.1f, 0, Random.Range(0, 18)*0.1f)-new Vector3(Random.Range(0, 18)*0.1f, 0, Random.Range(0, 18)*0.1f), cc);
					}

				}
				// Random.Range(0, 1) is always 0, so at quality 5 this runs whenever
				// xueji_xueliang is above zero.
				if (Random.Range(0, 1) < zhuangtai.xueji_xueliang&& QualitySettings.GetQualityLevel()==5)
				{
                    // This picks a yaw of 0, 90, 180 or 270 with a random roll.
                    int liuxue = Random.Range(1, 5);
                    if (liuxue == 1)
                    {
						euler = new Vector3(180, 0, Random.Range(0, 360));
                    }
                    else if(liuxue == 2)
					{
                        euler = new Vector3(180, 90, Random.Range(0, 360));
                    }
					else if (liuxue == 3)
					{
						euler = new Vector3(180, 180, Random.Range(0, 360));
					}
					else if (liuxue == 4)
					{
						euler = new Vector3(180, 270, Random.Range(0, 360));
					}
					cc.eulerAngles = euler;
					// One of three prefabs is placed at rising heights, with x and z offsets of
					// -0.7 to 0.7.
					int xueliang = Random.Range(1, 4);
					if (xueliang == 1)
					{
						Instantiate (zhuangtai.xuejitexiao_new4, transform.position + new Vector3(0,1.28f,0)+new Vector3(Random.Range(0, 8)*0.1f, 0, Random.Range(0, 8)*0.1f)-new Vector3(Random.Range(0, 8)*0.1f, 0, Random.Range(0, 8)*0.1f), cc);
					}
					else if(xueliang==2)
					{
						Instantiate (zhuangtai.xuejitexiao_new5, transform.position + new Vector3(0,2.08f,0)+new Vector3(Random.Range(0, 8)*0.1f, 0, Random.Range(0, 8)*0.1f)-new Vector3(Random.Range(0, 8)*0.1f, 0, Random.Range(0, 8)*0.1f), cc);
					}
					else if(xueliang==3)
					{
						Instantiate (zhuangtai.xuejitexiao_new6, transform.position + new Vector3(0,2.38f,0)+new Vector3(Random.Range(0, 8)*0.1f, 0, Random.Range(0, 8)*0.1f)-new Vector3(Random.Range(0, 8)*0.1f, 0, Random.Range(0, 8)*0.1f), cc);
					}

				}
			}
		}
	}
	private void setvlaue(float value)
    {
        // The component is found by type name. If it is absent, scrOrc is null and the next line
        // throws.
        Component scrOrc = Camera.main.GetComponent("ScreenOverlay");

        // If the component has no public intensity field, fieldInfo is null and SetValue throws.
        var fieldInfo = scrOrc.GetType().GetField("intensity");

        fieldInfo.SetValue(scrOrc, value);

    }
}
