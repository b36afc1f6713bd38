/*
 * Plays a random one of ten clips on this object's AudioSource each time shoujiyinxiao is called.
 * A call that arrives while a clip is playing replaces it only once that clip has run past 0.2 s,
 * so rapid calls do not cut sounds off at once. Every call also sets the volume from
 * zhuangtai.yinxiao and lowers timepd by 0.2. Update lets timepd climb back toward 1 and sets it
 * to 1 whenever nothing is playing.
 */
using UnityEngine;
using DG.Tweening;

public class shouji_muiscpeiyin : MonoBehaviour
{

   

    public AudioClip yinxiao1;
    public AudioClip yinxiao2;
    public AudioClip yinxiao3;
    public AudioClip yinxiao4;
    public AudioClip yinxiao5;
    public AudioClip yinxiao6;
    public AudioClip yinxiao7;
    public AudioClip yinxiao8;
    public AudioClip yinxiao9;
    public AudioClip yinxiao10;
    /// <summary>
    /// Multiplied by zhuangtai.yinxiao to give the source volume; with a setting of 1 the volume is
    /// 0.98.
    /// </summary>
    public float volume= 0.98f;
    /// <summary>
    /// Lowered by 0.2 per call and raised by half the frame time in Update. After one call from 1
    /// it reads 0.8, and it is back to 1 about 0.4 s later.
    /// </summary>
    public float timepd = 1;

    void Start()
    {
        
    }
    void Update()
    {
        // Once the value reaches or passes 1, the next frame sets it to exactly 1.
        if(timepd<1)
		{
            timepd+=Time.deltaTime*0.5f;
        }
		else
		{
            timepd = 1;
		}

        // Runs after the recovery step, so silence always leaves timepd at 1 by the end of the
        // frame.
        if(!gameObject.GetComponent<AudioSource>().isPlaying)
		{
            timepd = 1;
		}
    }
    public void shoujiyinxiao()
	{
        // The range excludes 10, giving 0 to 9; each value picks one of the ten clip fields.
        int suiji = UnityEngine.Random.Range(0, 10);
        
        if (!gameObject.GetComponent<AudioSource>().isPlaying)
        {
            if (suiji == 0)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao1;
            }
            else if (suiji == 1)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao2;
            }
            else if (suiji == 2)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao3;
            }
            else if (suiji == 3)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao4;
            }
            else if (suiji == 4)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao5;
            }
            else if (suiji == 5)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao6;
            }
            else if (suiji == 6)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao7;
            }
            else if (suiji == 7)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao8;
            }
            else if (suiji == 8)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao9;
            }
            else if (suiji == 9)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao10;
            }
            gameObject.GetComponent<AudioSource>().Play();           
        }
        else if (gameObject.GetComponent<AudioSource>().time >0.2f)
        {
            if (suiji == 0)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao1;
            }
            else if (suiji == 1)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao2;
            }
            else if (suiji == 2)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao3;
            }
            else if (suiji == 3)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao4;
            }
            else if (suiji == 4)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao5;
            }
            else if (suiji == 5)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao6;
            }
            else if (suiji == 6)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao7;
            }
            else if (suiji == 7)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao8;
            }
            else if (suiji == 8)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao9;
            }
            else if (suiji == 9)
            {
                gameObject.GetComponent<AudioSource>().clip = yinxiao10;
            }
            // Rewinds so the new clip starts from its beginning, not from the old clip's position.
            gameObject.GetComponent<AudioSource>().time = 0;
            gameObject.GetComponent<AudioSource>().Play();
        }
        // Set after Play on every call, so changes in zhuangtai.yinxiao are picked up here only
        // when a call is made.
        gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * volume;


        // The check comes before the subtraction, so 0.1 becomes -0.1, and only the next call sets
        // it to 0.
        if (timepd>0)
        {
            timepd -= 0.2f;
        }
        else
        {
            timepd = 0;
        }
    }
}
