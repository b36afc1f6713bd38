// Stand-in for a material-timer script: while enabled, m_fTime counts the seconds of game time.
using UnityEngine;

public class Timed : MonoBehaviour
{
    public float m_fTime;

    void Update() { m_fTime += Time.deltaTime; }
}
