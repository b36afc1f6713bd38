/*
 * Chooses the wind for the circle game and shows it. Each choice is one of five force vectors.
 * Index 0 means no wind and hides both this object and the icon. Any other index turns this object
 * to face the force, sets the matching sprite and plays the matching clip. GetWind gives no wind
 * at stages up to 20.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
	public class WindForce : MonoBehaviour
	{

		public static WindForce Instance { get; private set; }

		public Image imgWind;
		public Sprite[] sprWinds;

		public AudioClip[] windClips;

		int lastIndex;

		Vector3[] arrWindForce = new Vector3[] { Vector3.zero, Vector3.right * 1.5f, Vector3.left * 1.5f, Vector3.forward * 1.2f, Vector3.back * 1.2f };

		private void Awake()
		{
			Instance = this;
		}

		private void Start()
		{
			lastIndex = 0;
			SetTransform(0);
			SetImg(0);
		}

		void SetTransform(int index)
		{
			if (index == 0)
			{
				transform.gameObject.SetActive(false);
				return;
			}

			transform.gameObject.SetActive(true);
			transform.rotation = Quaternion.identity;
			// Rotation is reset first so the force is read in unrotated local space before LookAt
			// faces along it.
			var forwardPoint = transform.TransformPoint(arrWindForce[index]);
			transform.LookAt(forwardPoint, Vector3.up);
		}

		void SetImg(int index)
		{
			if (index == 0)
			{
				imgWind.enabled = false;
				return;
			}
			else
			{
				imgWind.enabled = true;
				imgWind.sprite = sprWinds[index - 1];

				var _audio = GetComponent<AudioSource>();
				_audio.clip = windClips[index - 1];
				_audio.Play();
			}
		}

		int GetStage()
		{
			var content = Circle.Instance.tfItemRoot.name.Split(' ');
			// Parses the third space-separated word of the item root's name as the stage.
			return int.Parse(content[2]);
		}

		public Vector3 GetWind(int index = -1)
		{
			if (Circle.Instance.stage <= 20)
				index = 0;

			return RandomWind(index);
		}

		Vector3 RandomWind(int index = -1)
		{
			if (index == -1)
			{
				// Range(1, 10) gives 1–9, and halving that gives 0–4. Only 1 maps to 0, so no wind
				// has a 1/9 chance and each other wind 2/9.
				var index2 = UnityEngine.Random.Range(1, arrWindForce.Length*2);
				index = index2 / 2;

				print("random wind index:" + index);
			}
			else if (index == -2)
			{
				// Adds an offset of 1–4 and wraps around, so the new wind always differs from the
				// last.
				var offset = UnityEngine.Random.Range(1, arrWindForce.Length);
				index = lastIndex + offset; 
				if (index >= arrWindForce.Length)
				{
					index -= arrWindForce.Length;
				}

				print("index change to:" + index);
			}
			else
			{
				print("set wind index:" + index);
			}

			if (index < 0 || index >= arrWindForce.Length)
			{
				Debug.LogError("index is out of range:" + index);
				index = 0;
			}

			SetTransform(index);
			SetImg(index);

			lastIndex = index;

			return arrWindForce[index];
		}
	}
}
