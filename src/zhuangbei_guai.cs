/*
 * This shows one of fourteen preview objects chosen by WorkshopHelp.modKind and lets the user turn
 * it. The values 20 to 33 follow the same order as the slots in mod_xiaoguai, and any other value
 * hides all fourteen. Update then rotates this object about its own Y axis. It uses the right
 * stick when the last input was joystick or keyboard, and otherwise a mouse drag.
 */
using UnityEngine;
using ralretix;

public class zhuangbei_guai : MonoBehaviour {

	/// <summary>
	/// All fourteen must be assigned, since Update calls SetActive on each of them every frame.
	/// </summary>
	public GameObject xlx;
	public GameObject zlx;
	public GameObject garrovel;
	public GameObject taldenix;
	public GameObject bxmy;
	public GameObject xiaogou;
	public GameObject dagou;
	public GameObject bianfu;
	public GameObject nvyao;
	public GameObject shixue;
	public GameObject shadan;
	public GameObject torvero;
	public GameObject hf;
	public GameObject fl;

	
	void Start () {
	
	}
	

	void Update ()
	{
		if( WorkshopHelp.modKind == 20 )
		{
			xlx.SetActive(true);
		}
		else
		{
			xlx.SetActive(false);
		}
		if( WorkshopHelp.modKind == 21 )
		{
			zlx.SetActive(true);
		}
		else
		{
			zlx.SetActive(false);
		}
		if( WorkshopHelp.modKind == 22 )
		{
			garrovel.SetActive(true);
		}
		else
		{
			garrovel.SetActive(false);
		}
		if( WorkshopHelp.modKind == 23 )
		{
			taldenix.SetActive(true);
		}
		else
		{
			taldenix.SetActive(false);
		}
		if( WorkshopHelp.modKind == 24 )
		{
			bxmy.SetActive(true);
		}
		else
		{
			bxmy.SetActive(false);
		}
		if( WorkshopHelp.modKind == 25 )
		{
			xiaogou.SetActive(true);
		}
		else
		{
			xiaogou.SetActive(false);
		}
		if( WorkshopHelp.modKind == 26 )
		{
			dagou.SetActive(true);
		}
		else
		{
			dagou.SetActive(false);
		}
		if( WorkshopHelp.modKind == 27 )
		{
			bianfu.SetActive(true);
		}
		else
		{
			bianfu.SetActive(false);
		}
		if( WorkshopHelp.modKind == 28 )
		{
			nvyao.SetActive(true);
		}
		else
		{
			nvyao.SetActive(false);
		}
		if( WorkshopHelp.modKind == 29 )
		{
			shixue.SetActive(true);
		}
		else
		{
			shixue.SetActive(false);
		}
		if( WorkshopHelp.modKind == 30 )
		{
			shadan.SetActive(true);
		}
		else
		{
			shadan.SetActive(false);
		}
		if( WorkshopHelp.modKind == 31 )
		{
			torvero.SetActive(true);
		}
		else
		{
			torvero.SetActive(false);
		}
		if( WorkshopHelp.modKind == 32 )
		{
			hf.SetActive(true);
		}
		else
		{
			hf.SetActive(false);
		}
		if( WorkshopHelp.modKind == 33 )
		{
			fl.SetActive(true);
		}
		else
		{
			fl.SetActive(false);
		}
		
		if( DataMgr.LastInputIsJoystickOrKeyboard )
		{
            // The test reduces to |x| > 0.1, a dead zone, and a missing JoyStickMapping instance
            // counts as 0, which turns nothing. For x = 0.5 and a 0.02 s frame, the turn is -0.02
            // * 0.5 * 158 = -1.58 degrees.
            var rIsLeft = ((JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightJoy_XY.x : 0) < -0.1f);
            if ( (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightJoy_XY.x : 0) < -0.1f || ( (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightJoy_XY.x : 0) > 0.1f ) && !rIsLeft )
            {
				this.gameObject.transform.Rotate(new Vector3( 0, -Time.deltaTime * (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightJoy_XY.x : 0) * 158, 0 ), Space.Self);
			}
		}
		else
		{
			if( Input.GetMouseButtonDown(0) )
			{
				// Only a press that starts on the right half of the screen enables dragging, and
				// this holds until the next press.
				if( Input.mousePosition.x > Screen.width / 2 )
				{
					pdmouse = true;
				}
				else
				{
					pdmouse = false;
				}
			}
			if( Input.GetMouseButton(0) && pdmouse )
			{
				this.gameObject.transform.Rotate(new Vector3( 0, -Time.deltaTime * Input.GetAxis("Mouse X") * 158, 0 ), Space.Self);
			}
		}
	}


	/// <summary>
	/// Remembers across frames whether the current press began on the right half of the screen.
	/// </summary>
	bool pdmouse;
}
