/*
 * A scene component that exposes quality frame sprites and colours through a static Instance set
 * in Awake; the last one to awake wins.
 */
using UnityEngine;

namespace ralretix
{
    /// <summary>
    /// 全局使用的素材
    /// 目前有:
    /// 装备品质外框素材
    /// 装备品质颜色
    /// </summary>
    public class UI_Assets : MonoBehaviour
    {
        public static UI_Assets Instance { get; private set; }
        public Sprite[] sprQualities;
        public Color[] colorQualities;

        private void Awake()
        {
            Instance = this;
        }
    }
}
