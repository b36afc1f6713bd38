/*
 * Fades a UI Image in or out by stepping its alpha each frame, and can also grow a Filled image's
 * fillAmount. It shows talk on three Text objects only while fully opaque, and can slide the
 * object toward local (0,0). danru and danchu are public entry points; each sets its own flag so
 * that Update keeps calling it until the fade completes.
 */
using UnityEngine;

public class juqing_danru : MonoBehaviour
{
	/// <summary>
	/// Working copy of the Image alpha, read from the Image in Start. Each fade step changes this
	/// copy and writes it back into the color.
	/// </summary>
	float alpha;
	public float danruspeed = 1f;
	public GameObject daru_destroyobject;
	bool danrupd;
	public float danchuspeed = 1f;
	bool danchupd;
	public float bianxingspeed = 1f;
	public string talk = "";
	public GameObject talkobj1;
	public GameObject talkobj2;
	public GameObject talkobj3;
	public bool weiyi;
	public float weiyispeed = 1;

	private Vector3 oldpos = new Vector3();

	// Use this for initialization
	void Start()
	{
		alpha = GetComponent<UnityEngine.UI.Image>().color.a;
	}

	// Update is called once per frame
	void Update()
	{
		if (danrupd)
		{
			danru();
		}

		if (danchupd)
		{
			danchu();
		}

		// Text is only touched when talk is non-empty. It is shown once alpha reaches 1 and hidden
		// below that, so it appears only when the fade-in is finished.
		if (talk != "")
		{
			if (alpha >= 1)
			{
				talkobj1.SetActive(true);
				talkobj2.SetActive(true);
				talkobj3.SetActive(true);
				talkobj1.GetComponent<UnityEngine.UI.Text>().text = talk;
				talkobj2.GetComponent<UnityEngine.UI.Text>().text = talk;
				talkobj3.GetComponent<UnityEngine.UI.Text>().text = talk;
			}
			else
			{
				talkobj1.SetActive(false);
				talkobj2.SetActive(false);
				talkobj3.SetActive(false);
			}
		}

		if (weiyi)
		{
			// Each frame the lerp covers a deltaTime*weiyispeed share of the remaining distance.
			// For example, at speed 6 and 60 fps it covers 0.1 of the gap, so the object slows as
			// it nears the target.
			gameObject.GetComponent<RectTransform>().localPosition = Vector3.Lerp(gameObject.GetComponent<RectTransform>().localPosition, new Vector3(0, 0, gameObject.transform.localPosition.z), Time.deltaTime * weiyispeed);
		}
	}

	/// <summary>
	/// Each step adds deltaTime*danruspeed, about 1/60 per frame at speed 1 and 60 fps, so going
	/// from 0 takes about a second. Alpha may end slightly above 1. The method keeps running until
	/// both alpha and, for a Filled image, fillAmount reach 1.
	/// </summary>
	public void danru()
	{
		if (alpha < 1)
		{
			danrupd = true;
			alpha += Time.deltaTime * danruspeed;
			GetComponent<UnityEngine.UI.Image>().color = new Color(GetComponent<UnityEngine.UI.Image>().color.r, GetComponent<UnityEngine.UI.Image>().color.g, GetComponent<UnityEngine.UI.Image>().color.b, alpha);

			if (daru_destroyobject)
			{
				daru_destroyobject.SetActive(false);
			}
		}
		else
		{
			danrupd = false;
		}

		if (gameObject.GetComponent<UnityEngine.UI.Image>().type == UnityEngine.UI.Image.Type.Filled)
		{
			if (gameObject.GetComponent<UnityEngine.UI.Image>().fillAmount < 1)
			{
				gameObject.GetComponent<UnityEngine.UI.Image>().fillAmount += Time.deltaTime * bianxingspeed;

				danrupd = true;
			}
			else
			{
				gameObject.GetComponent<UnityEngine.UI.Image>().fillAmount = 1;
			}
		}
	}

	public void danchu()
	{
		if (alpha > 0)
		{
			danchupd = true;
			// Clearing danrupd stops a running fade-in from raising alpha again against the
			// fade-out.
			danrupd = false;
			alpha -= Time.deltaTime * danchuspeed;
			GetComponent<UnityEngine.UI.Image>().color = new Color(GetComponent<UnityEngine.UI.Image>().color.r, GetComponent<UnityEngine.UI.Image>().color.g, GetComponent<UnityEngine.UI.Image>().color.b, alpha);
		}
		else
		{
			danchupd = false;
			// Deactivating the object also stops Update, so a later danru call must first
			// reactivate it.
			gameObject.SetActive(false);
		}
	}
}
