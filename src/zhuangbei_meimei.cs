/*
 * Turns this model about its Y axis by right stick or by a mouse drag started on the right half,
 * like zhuangbei_guai, and sets its "daiji" animation speed to 0.66 every frame.
 */
using UnityEngine;
using ralretix;

public partial class zhuangbei_meimei : MonoBehaviour
{
	bool pdmouse;

	int numpd;
	Vector3 oldroty;

	void Start ()
	{
	}
	
	void OnEnable ()
	{
		// numpd makes the default angles apply once. oldroty is never updated here, so each enable
		// restores those starting angles.
		if( numpd == 0 )
		{
			this.oldroty = new Vector3( -2.58f, -185.8f, 0 );
			numpd = 1;
		}
		
		transform.localEulerAngles = oldroty;
	}

	float timepp;
	void Update ()
	{
		this.gameObject.GetComponent<Animation>()["daiji"].speed = 0.66f;
		
		timepp += Time.deltaTime;
		if( DataMgr.LastInputIsJoystickOrKeyboard )
		{
            var rIsLeft = ((JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightJoy_XY.x : 0) < -0.1f);
            if ( (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightJoy_XY.x : 0) < -0.1f || ( (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightJoy_XY.x : 0) > 0.1f ) && !rIsLeft )
            {
				// This adds to the local Euler angles instead of calling Rotate, with the same
				// dead zone and 158 degrees per second at full deflection.
				this.gameObject.transform.localEulerAngles += new Vector3( 0, -Time.deltaTime * (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightJoy_XY.x : 0) * 158, 0 );
			}
		}
		else
		{
			if( Input.GetMouseButtonDown(0) )
			{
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
				this.gameObject.transform.localEulerAngles += new Vector3( 0, -Time.deltaTime * Input.GetAxis("Mouse X") * 158, 0 );
			}
		}
	}
}
