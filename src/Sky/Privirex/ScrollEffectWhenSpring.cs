/*
 * Fades and scales the children of the wrap content on this object according to their distance
 * from the clipping panel's center, and reports children sitting near that center. Awake caches
 * the parent panel, each child's widget with its "head" child, and the panel's view size. Start
 * then delays subscribing to the panel's clip-move event by 0.02 seconds, and after that each clip
 * move updates every active child.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace Sky.Privirex
{
    public class ScrollEffectWhenSpring : MonoBehaviour
    {
        public float minAlpha = 0.5f;

        public float minScale = 0.8f;

        public float maxScale = 1.2f;

        public float centerOffset = 20;

        public Action<GameObject, int, int> onCenterItem;

        private UIScrollView m_scroll;
        private UIPanel m_panel;
        private UIWrapContent m_wrap;
        private Vector2 springSize;

        private List<UIWidget> head_Items;
        private List<Transform> head_trans;

        private void Awake()
        {
            this.m_scroll = this.transform.GetComponentInParent<UIScrollView>();
            this.m_panel = this.transform.GetComponentInParent<UIPanel>();
            this.m_wrap = this.transform.GetComponent<UIWrapContent>();
            CacheHead();
            CalCenterPos();


        }

        private void Start()
        {
            Invoke("BindMoveCallBack", 0.02f);
        }

        private void CalCenterPos()
        {
            this.springSize = this.m_panel.GetViewSize();
  
        }

        private void CacheHead()
        {
            if (head_Items == null)
            {
                head_Items = new List<UIWidget>();
                head_trans = new List<Transform>();
            }
            head_Items.Clear();

            // Entries are added in child order, so head_Items[i] and head_trans[i] describe the
            // same child. The widget receives the alpha and the "head" transform receives the
            // scale.
            for (int i = 0; i < this.transform.childCount; i++)
            {
                var head = this.transform.GetChild(i);
                head_Items.Add(head.GetComponent<UIWidget>());
                head_trans.Add(head.Find("head"));
            }
        }

        private void BindMoveCallBack()
        {
            this.m_panel.onClipMove += onMove;
        }

        private void onMove(UIPanel panel)
        {
            onSpring();
        }

        private void onSpring()
        {
            var corners = this.m_panel.worldCorners;
            for (int i = 0; i < corners.Length; i++)
            {
                // Corners are moved into this transform's local space so the center can be
                // compared directly with the children's localPosition values.
                corners[i] = transform.InverseTransformPoint(corners[i]);
            }
            var center = (corners[0] + corners[2]) / 2;

            for (int i = 0, len = head_Items.Count; i < len; i++)
            {
                if (!head_Items[i].gameObject.activeSelf)
                {
                    head_trans[i].localPosition = Vector3.zero;
                    continue;
                }

                float dis = Vector3.Distance(center, head_Items[i].transform.localPosition);
                AdjustAlpha(i, dis);
                AdjustScale(i, dis);

                // With itemSize 100, a child within 50 units of the center counts as centered.
                // Because this runs on every clip move, the callback can fire many times for the
                // same child while it stays there.
                if (dis <= this.m_wrap.itemSize / 2)
                {
                    if (onCenterItem != null)
                    {
                        onCenterItem(head_Items[i].gameObject, i, this.m_wrap.getRealIndex(head_Items[i].transform.localPosition));
                    }
                }
            }
        }

        private void AdjustAlpha(int index, float dis)
        {
            // Mathf.Lerp clamps t to 0..1. With a view width of 400, a distance of 100 gives t 0.5
            // and alpha 0.75, and any distance of 200 or more gives minAlpha.
            float alpha = Mathf.Lerp(minAlpha, 1, (1 - dis / (this.springSize.x / 2)));
            this.head_Items[index].alpha = alpha;
        }

        private void AdjustScale(int index, float dis)
        {
            // Uses the same ramp as alpha: distance 0 gives maxScale 1.2, half of the half-width
            // gives 1.0, and the edge or beyond gives minScale 0.8. The scale is applied on all
            // three axes.
            float scale = Mathf.Lerp(minScale, maxScale, (1 - dis / (this.springSize.x / 2)));
            Vector3 s = Vector3.zero;
            s.x = s.y = s.z = scale;
            head_trans[index].localScale = s;
        }

        private bool CheckInRange(Transform trans, float min_x, float max_x)
        {
            Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(this.transform, trans);
            if (bounds.center.x + bounds.extents.x < min_x || bounds.center.x - bounds.extents.x > max_x)
            {
                return false;
            }
            return true;
        }
    }
}
