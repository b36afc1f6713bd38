using UnityEngine;

/// <summary>
/// Keyboard direction buffer for command moves. Each press of W, S, A or D appends 0, 1, 2 or 3
/// to jj (so "00" is a double tap forward); the buffer empties when no direction is pressed for
/// qingkongtime seconds and keeps at most the last 10 entries.
/// </summary>
public class jianpancc : MonoBehaviour
{
	public string jj = string.Empty;//按键记录
	public float qingkongtime = 0.35f;//清空间隔
	float jishi;

	void Update()
	{
		string key = string.Empty;
		if (Input.GetKeyDown(KeyCode.W))
		{
			key = "0";
		}
		else if (Input.GetKeyDown(KeyCode.S))
		{
			key = "1";
		}
		else if (Input.GetKeyDown(KeyCode.A))
		{
			key = "2";
		}
		else if (Input.GetKeyDown(KeyCode.D))
		{
			key = "3";
		}
		if (key.Length > 0)
		{
			jj += key;
			if (jj.Length > 10)
			{
				jj = jj.Substring(jj.Length - 10, 10);
			}
			jishi = 0;
		}
		else
		{
			jishi += Time.unscaledDeltaTime;
			if (jishi > qingkongtime && jj.Length > 0)
			{
				jj = string.Empty;
			}
		}
	}
}
