/*
 * Unity component with a UI-open flag, checked in Start to no effect, and three static progress
 * counters, one per difficulty; being static, the counters are shared across scenes and start at
 * 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.Timeline;
using UnityEngine.Networking;

public class zhuangtai_guanqia : MonoBehaviour
{
    //UI是否打开
    public bool UIjiemianpd;

    //初始化玩家进度为1M
    public static int Progress_easy = 1, Progress_normal = 1, Progress_hard = 1;
    void Start()
    {
        if(UIjiemianpd)
        {
        }
    }

    void Update()
    {

    }
}
