/*
 * When enabled on a screen narrower than 16:9, scales this 2579×1080 image's size by
 * (height/width)/0.5625; at 16:9 or wider it is left unchanged.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    // 图片resolution
    public class PicResolution : MonoBehaviour
    {
        private RectTransform rt;

        void Awake () 
        {
            rt = GetComponent<RectTransform>();   
        }

        void OnEnable()
        {
            // 1920/1080
            float f1 = (float) Screen.height / Screen.width;
            // 2579/1080=2.386
            // 1920/1080=1.777
            if ((float) Screen.width / Screen.height < 1920f / 1080f)
            {
                // Example at 1024×768: f1 = 0.75, rete ≈ 1.333, size ≈ 3439×1440.
                float rete = f1 / 0.5625f;
                rt.sizeDelta = new Vector2(2579 * rete,1080 * rete);
            }
        }
    }
}
