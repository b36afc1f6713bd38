/*
 * Hides this object's skinned mesh while the character in ren is partway through certain attack
 * animations, and shows it otherwise. Each frame it reads the state of ren's PersonAnimation_nv2.
 * During an attack it picks the clip that matches the PersonAttack_nv2 state and compares that
 * clip's playback time with a cutoff. ren must carry PersonAnimation_nv2, PersonAttack_nv2 and an
 * Animation holding the named clips, and this object needs a SkinnedMeshRenderer, or the lookups
 * fail.
 */
using UnityEngine;
using UnityEngine.UI;

public class jianyincang :MonoBehaviour {
    public GameObject ren;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
      


       if(ren.GetComponent<PersonAnimation_nv2>().state==PersonAnimation_nv2.Hero_State.attack)
        {
            // The switch has no default, so an attack state not listed here leaves the renderer
            // however the previous frame set it.
            switch (ren.GetComponent<PersonAttack_nv2>().state)
            {
                case PersonAttack_nv2.Hero_Attack.attack1:
                    // AnimationState time counts seconds from the clip's start. At 0.2 the mesh
                    // shows and at 0.35 it hides; when the clip restarts, its time drops back and
                    // the mesh reappears.
                    if(ren.GetComponent<Animation>()["putonggongji"].time>0.3f)
                    {
                        gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                    }else
                    {
                        gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
                    }
                    break;
 
                case PersonAttack_nv2.Hero_Attack.attack2:
                    if (ren.GetComponent<Animation>()["putonggongji_qian"].time > 0.3f)
                    {
                        gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                    }
                    else
                    {
                        gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
                    }
                    break;
 
                case PersonAttack_nv2.Hero_Attack.attack3:
                    // This clip uses a later cutoff of 0.4 seconds; every other case uses 0.3.
                    if (ren.GetComponent<Animation>()["putonggongji-hou"].time > 0.4f)
                    {
                        gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                    }
                    else
                    {
                        gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
                    }
                    break;
 
                case PersonAttack_nv2.Hero_Attack.attack4:
                    if (ren.GetComponent<Animation>()["putonggongji-zuo"].time > 0.3f)
                    {
                        gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                    }
                    else
                    {
                        gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
                    }
                    break;
 
                case PersonAttack_nv2.Hero_Attack.attack5:
                    if (ren.GetComponent<Animation>()["putonggongji-you"].time > 0.3f)
                    {
                        gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                    }
                    else
                    {
                        gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
                    }
                    break;
 
                case PersonAttack_nv2.Hero_Attack.kongattack1:
                    if (ren.GetComponent<Animation>()["kongzhongattack"].time > 0.3f)
                    {
                        gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                    }
                    else
                    {
                        gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
                    }
                    break;
            }
 
        }
        else
        {
            // Outside the attack state the mesh is forced visible, so it does not stay hidden
            // after an attack ends.
            gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
        }



    }



}
