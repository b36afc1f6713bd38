/*
 * Tweens a ScrollRect's normalizedPosition with DOTween so that a given world point or
 * RectTransform ends up at the viewport's centre. Both CenterOnItem overloads convert the target
 * and the viewport centre into the ScrollRect's local space. They divide the difference by how far
 * the content can scroll on each axis to get a normalized change, clamp the result to 0..1 and
 * tween towards it. GetWidgetWorldPoint supplies rect centres in world space, corrected for pivot.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class ScrollViewHelp
    {
        /// <summary>
        /// This overload treats the ScrollRect's own RectTransform as the viewport and its first
        /// child as the content. It starts the tween with the callback attached and does not return
        /// it.
        /// </summary>
        public static void CenterOnItem(TweenCallback Callback, 
            Vector3 worldPoint, ScrollRect scrollRect, float duration = 0.5f, Ease ease = Ease.OutSine)
        {
            RectTransform viewPort = scrollRect.GetComponent<RectTransform>();
            RectTransform content = scrollRect.transform.GetChild(0).GetComponent<RectTransform>();

            //转换为本地坐标  重要  通过转换的本地坐标进行计算
            Vector3 widgetPoint = GetWidgetLocalPoint(scrollRect.GetComponent<RectTransform>(), worldPoint);
            Vector3 viewPointCenter = GetWidgetLocalPoint(scrollRect.GetComponent<RectTransform>(), 
                GetWidgetWorldPoint(viewPort));

            //目标组件位置距离视口中点所相差的距离
            Vector3 pos = viewPointCenter - widgetPoint;
            // Only x and y feed normalizedPosition.
            pos.z = 0;

            // 计算图元在转换坐标后的偏移量   //view.rect.width为扣除了滚动条的宽度；
            // rect为原始宽度，即图元的总宽度  图元偏移量占图元滚动区域的百分比（content组件的偏移量为这个百分比）
            var offset = new Vector2((pos.x / (content.rect.width - viewPort.rect.width)),
                pos.y / (content.rect.height - viewPort.rect.height));

            // 将滚动条换算做容器上制定偏移量的百分比参数进行赋值
            offset = scrollRect.normalizedPosition - offset;
            // Example: content 1000 wide, viewport 400, target 150 right of centre. Then pos.x =
            // −150 and offset.x = −150/600 = −0.25, so x becomes old + 0.25. Clamping stops
            // targets near either end from pushing past 0 or 1.
            offset.x = Mathf.Clamp01(offset.x);
            offset.y = Mathf.Clamp01(offset.y);
            
            //content内容物通过DoTween移动动画
            DOTween.To(() => scrollRect.normalizedPosition, x => scrollRect.normalizedPosition = x, offset, duration)
                    .SetEase(ease).OnComplete(Callback);
        }

        /// <summary>
        /// This overload expects the hierarchy ScrollRect → viewport (first child) → content (its
        /// first child). It returns the unstarted-callback tween for the caller to chain.
        /// </summary>
        public static Tween CenterOnItem(RectTransform target, ScrollRect scrollRect, float duration = 0.5f,
            Ease ease = Ease.OutSine)
        {
            RectTransform viewPort = scrollRect.transform.GetChild(0).GetComponent<RectTransform>();
            RectTransform content = scrollRect.transform.GetChild(0).GetChild(0).GetComponent<RectTransform>();
            //转换本目标组件世界坐标为本地坐标  重要  通过转换的本地坐标进行计算
            Vector3 targetPos = GetWidgetLocalPoint(scrollRect.GetComponent<RectTransform>(), 
                GetWidgetWorldPoint(target));
            //目标组件位置距离视口中点所相差的距离
            Vector3 pos = GetWidgetLocalPoint(scrollRect.GetComponent<RectTransform>(), GetWidgetWorldPoint(viewPort)) - targetPos;
            pos.z = 0;

            // 计算图元在转换坐标后的偏移量   //view.rect.width为扣除了滚动条的宽度；
            //rect为原始宽度，即图元的总宽度  图元偏移量占图元滚动区域的百分比（content组件的偏移量为这个百分比）
            var offset = new Vector2((pos.x / (content.rect.width - viewPort.rect.width)),
                pos.y / (content.rect.height - viewPort.rect.height));

            // 将滚动条换算做容器上制定偏移量的百分比参数进行赋值
            offset = scrollRect.normalizedPosition - offset;
            offset.x = Mathf.Clamp01(offset.x);
            offset.y = Mathf.Clamp01(offset.y);

            //content内容物通过DoTween移动动画
            Tween tw = DOTween.To(() => scrollRect.normalizedPosition, x => scrollRect.normalizedPosition = x, 
                offset, duration);
            // SetEase is applied to the returned tween; any OnComplete is left to the caller.
            tw.SetEase(ease);
            return tw;
        }

        //获取目标组件在世界坐标下的坐标
        public static Vector3 GetWidgetWorldPoint(RectTransform target)
        {
            //pivot position + item size has to be included
            // here 考虑了组件本身大小后 的偏移量
            Vector3 pivotOffset = new Vector3((0.5f - target.pivot.x) * target.rect.size.x,
                (0.5f - target.pivot.y) * target.rect.size.y, 0f);
            // Shifts the pivot-based localPosition to the rect's centre: a 200-wide rect with
            // pivot x 0 moves +100. The target must have a parent, whose TransformPoint gives the
            // world position.
            Vector3 localPosition = target.localPosition + pivotOffset;
            //全局坐标为父级坐标*自己的相对坐标
            return target.parent.TransformPoint(localPosition);
        }

        //将世界坐标转换为本地坐标
        public static Vector3 GetWidgetLocalPoint(RectTransform target, Vector3 worldPoint)
        {
            // 世界坐标 转换为局部坐标 
            return target.InverseTransformPoint(worldPoint);
        }
    }
}
