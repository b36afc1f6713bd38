/*
 * Shows the latency to one server as a colored label, either in an assigned Text or, when none is
 * assigned, drawn by OnGUI at the top right. Start reads the server IP and sends the first Ping.
 * Update polls that Ping, writes the result, destroys it and schedules the next one a second later
 * through Invoke, so one Ping is held at a time. A ping still pending after five seconds, or no
 * internet reachability, raises isNetWorkLose, which forces the display to update. LAN games
 * disable the component before any ping is sent.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using UnityEngine.UI;

public class GUIMainNetWorkInfo : MonoBehaviour {
    /// <summary>
    /// When txtPing is left unassigned, OnGUI draws the label itself.
    /// </summary>
    [Header("empty is valid")]
    public Text txtPing;

    private string finalPing;
    public string ip = string.Empty;

    private Color finalColor;
    /// <summary>
    /// GetColor indexes this by whole hundreds of the raw ping time, not the tripled figure shown:
    /// 40 gives index 0 (green), 150 gives 1, and 350 gives 3, which is clamped to 2 (red).
    /// </summary>
    private static Color[] colors = { Color.green, new Color(1, 0.8078431f, 0), Color.red };

    private Ping            ping;
    private StringBuilder   sb = new StringBuilder();
    Rect                    rect = new Rect(0,0,100,60);

    bool isNetWorkLose = false;
    float waitTime = 0;

    void Start()
    {
        if(ralretix.NetMgr.isLanGame)
        {
            enabled = false;
            return;
        }
        ip = ralretix.MyClientApi.Instance.gameClient.client.serverIp;
        SendPing();
    }
    void OnGUI()
    {
        if (txtPing != null )
            return;
        // Recomputed each frame so the label stays 20 px from the right edge after a resize.
        rect.x = Screen.width - rect.width - 20;
        GUI.color = finalColor;
        GUI.Label(rect, finalPing);
    }

    void Update()
    {
        // 无网络
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            sb.Remove(0, sb.Length);
            finalPing = "-MS";
            if (txtPing)
            {
                txtPing.text = "-MS";
                txtPing.color = GetColor();
            }
            finalColor = GetColor();
            isNetWorkLose = true;
        }
        // 丢失信号或ping完成
        else if (isNetWorkLose && ping == null)
        {
            // The next ping is already scheduled.
            isNetWorkLose = false;
        }
        else if (isNetWorkLose || ping != null && ping.isDone)
        {
            isNetWorkLose = false;
            waitTime = 0;
            // The builder is cleared before reuse; a ping.time of 40 becomes the text 120MS.
            sb.Remove(0, sb.Length);
            // 发ping得到的是io延时，2次ping得到的是来回延时*2，所以在3倍
            sb.Append(ping.time * 3);
            sb.Append("MS");
            finalPing = sb.ToString();
            if (txtPing)
            {
                txtPing.text = sb.ToString();
                txtPing.color = GetColor();
            }
            finalColor = GetColor();
            ping.DestroyPing();
            ping = null;
            // SendPing builds the next Ping from the current ip, so an address set through SetIp
            // takes effect from the next ping on.
            Invoke("SendPing", 1);
        }

        if (ping != null && !ping.isDone)
        {
            waitTime += Time.deltaTime;
            if (waitTime > 5)
            {
                waitTime = 0;
                isNetWorkLose = true;
            }
        }
    }
    Color GetColor()
    {
        if (colors.Length == 0 || ping == null)
            return Color.white;
        int index = ping.time / 100;
        if(index >= colors.Length)
            index = colors.Length - 1;
        return colors[index];
    }

    void SendPing()
    {
        ping = new Ping(ip);
    }
    public void SetIp(string ip)
    {
        this.ip = ip;
    }

    /// <summary>非常重要，否则会导致收到一个ip地址为127.0.0.1的ICMP数据包，导致出错而断开游戏连接（未测试）</summary>
    private void OnDestroy()
    {
        if (ping != null)
            ping.DestroyPing();
    }
}
