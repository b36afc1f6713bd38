/*
 * Opens a door from linked plates without sound or effects. OnTriggerEnter and OnTriggerExit count
 * the named characters on this plate in cainum and set cai. Update opens the door whenever any
 * caiyuanzhu listed in men's mencc.dizhuan has cai. The plate sinks 0.2 in world y first; then a
 * menpd door turns about its local y at 10 degrees per second together with ren, while a qiaopd
 * door slides along z as in caishiban1.
 */
using UnityEngine;
using UnityEngine.UI;

public class caiyuanzhu : MonoBehaviour
{
    public GameObject dizhuan;
    public GameObject men;
    float y;
    float meny;
    bool kaiqipd = false;
    public float mengaodu = 6;
    public float kaimenspeed = 0.03f;
    public float guanmenspeed = 0.3f;
    public bool menpd = true;
    public bool qiaopd = false;
    public int zhengfu = 1;

    string cainame = string.Empty;

    float guanmenjiasudu = 0;
    public bool cai = false;
    public bool menkaile = false;

    int cainum=0;

    /// <summary>
    /// The last recognized character to enter; it is not cleared on exit.
    /// </summary>
    GameObject ren;
    void Start()
    {
        // The plate's rest height is taken in world space, while Translate moves it along its own
        // local y.
        y =dizhuan.transform.position.y;

        if(menpd)
        {
            meny = men.transform.localPosition.y;
            
        }
        else if(qiaopd)
        {
            meny = men.transform.localPosition.z;
           
        }
        
       
       
    }


    void Update()
    {
        kaiqipd = false;
        // Every object listed in mencc.dizhuan needs a caiyuanzhu component, or reading cai
        // throws.
        for (int cc = 0; cc <men.GetComponent<mencc>().dizhuan.Length;cc++)
        {
            
            if (men.GetComponent<mencc>().dizhuan[cc].GetComponent<caiyuanzhu>().cai)
            {
                kaiqipd = true;
                
            }
                
        }
        if(kaiqipd)
        {
          
            if (dizhuan.transform.position.y > y - 0.2f)
            {
                dizhuan.transform.Translate(new Vector3(0, -Time.deltaTime * 0.15f, 0));

                

            }


            else
            {
                if (menpd)
                {
                    // Turning leaves localPosition.y unchanged, so this test keeps its result and
                    // the turn repeats every frame the plates hold the door open.
                    if (men.transform.localPosition.y < meny + mengaodu)
                    {
                        men.transform.localEulerAngles += new Vector3(0, -Time.deltaTime*10, 0);
                        // ren is set only in OnTriggerEnter. If a linked plate opens the door
                        // before anyone stands on this one, ren is null and only the door turns.
                        if (ren != null)
                            ren.transform.localEulerAngles += new Vector3(0, -Time.deltaTime * 10, 0);
                    }
                }
                else if (qiaopd)
                {

                    if (zhengfu == 1)
                    {
                        if (men.transform.localPosition.z < meny + mengaodu)
                        {
                            men.transform.localPosition += new Vector3(0, 0, Time.deltaTime * Random.Range(10, 60) * kaimenspeed * zhengfu);
                            menkaile = false;
                           
                        }

                        else
                        {
                            menkaile = true;
                          
                        }
                    }
                    else
                    {
                        if (men.transform.localPosition.z > meny - mengaodu)
                        {
                            men.transform.localPosition += new Vector3(0, 0, Time.deltaTime * Random.Range(10, 60) * kaimenspeed * zhengfu);
                            menkaile = false;
                        }

                        else
                        {
                            menkaile = true;

                        }
                    }



                }
                guanmenjiasudu = 0;
            }
        }
    



        else
        {
            // For menpd, only guanmenjiasudu builds up; nothing turns or moves the door back here.
            if(menpd)
            {
                if (men.transform.localPosition.y > meny + 0.1f)
                {

                    guanmenjiasudu += Time.deltaTime * guanmenspeed;

                }


            }
           
            else if (qiaopd == true)
            {
                // qiaopd closing uses the same accelerating z step toward meny as caishiban1.
                // Random.Range(10, 10) is 10, so the fixed part is deltaTime × 0.1.
                if (zhengfu == 1)
                {
                    if (men.transform.localPosition.z > meny + 0.1f)
                    {
                        guanmenjiasudu += Time.deltaTime * guanmenspeed;
                        
                        men.transform.localPosition += new Vector3(0, 0, -Time.deltaTime * Random.Range(10, 10) * 0.01f - guanmenjiasudu * zhengfu);

                    }

                    
                }

                else
                {
                    if (men.transform.localPosition.z < meny - 0.1f)
                    {
                        guanmenjiasudu += Time.deltaTime * guanmenspeed;
                        
                        men.transform.localPosition += new Vector3(0, 0, Time.deltaTime * Random.Range(10, 10) * 0.01f - guanmenjiasudu * zhengfu);

                    }

                    
                }
            }
           
          
        }

        

        // The plate rises at 0.2 per second only while cai is false, that is, while nobody stands
        // on this plate.
        if (!cai)
        {
            if(dizhuan.transform.position.y < y)
            {
                dizhuan.transform.Translate(new Vector3(0, Time.deltaTime * 0.2f, 0));
            }
        }

    }




    /// <summary>
    /// Counting entries keeps cai true until the last character leaves. If two enter, cainum is 2;
    /// when one leaves it drops to 1 and cai stays; when the other leaves it reaches 0 and cai
    /// clears.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "qy" || other.gameObject.name == "welnetro")
        {
            cai = true;
            cainum++;
            ren = other.gameObject;

        }

    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "qy" || other.gameObject.name == "welnetro")
        {
            cainum--;
            if(cainum==0)
            {cai = false;}
           
        }

    }
}
