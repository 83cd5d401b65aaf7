/*
 * Scrolls a row of child widgets leftward in an endless loop. Each frame in play mode, every child
 * moves left by speed times frame time. A child whose local x drops below endX is re-placed just
 * right of its predecessor in child order. SortPos runs on Awake or from the context menu. It
 * caches the children's UIWidgets if none are cached yet, then lines children 1 onward up after
 * child 0, each one offset units past the previous.
 */
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// Awake also runs in the editor, so the layout is applied there, while Update moves nothing
    /// unless playing.
    /// </summary>
    [ExecuteInEditMode]
    public class LoopTranslateAnim : MonoBehaviour
    {
        /// <summary>
        /// 滚动速度
        /// </summary>
        public float speed;

        /// <summary>
        /// 滚动结束位置
        /// </summary>
        public float endX;

        /// <summary>
        /// 两个CloudImage 之间的间距
        /// </summary>
        public float offset;

        /// <summary>
        /// This holds the children's widgets in child order, filled by CatcheSprites. The order
        /// decides which neighbour each widget is placed after.
        /// </summary>
        private UIWidget[] sprites;

        void Awake()
        {
            SortPos();
        }

        void Update()
        {
            if (Application.isPlaying)
            {
                Translate();
            }
        }

        /// <summary>
        /// 自动滚动CloudImage
        /// </summary>
        void Translate()
        {
            for (int i = 0, len = sprites.Length; i < len; i++)
            {
                // Moves each widget left by speed units per second of frame time.
                sprites[i].transform.Translate(-Time.deltaTime * (speed), 0, 0);
            }

            // The wrap check runs after all moves, so a reset widget is placed against its
            // predecessor's already-moved position.
            for (int i = 0, len = sprites.Length; i < len; i++)
            {
                if (sprites[i].transform.localPosition.x < endX)
                {
                    ResetPos(i);
                }
            }
        }

        /// <summary>
        /// 重新排序云图片
        /// </summary>
        [ContextMenu("resetPos")]
        void SortPos()
        {
            if (sprites == null || sprites.Length == 0)
            {
                CatcheSprites();
            }

            // Starts at 1 so child 0 stays where it is and serves as the anchor for the chain.
            for (int i = 1, len = sprites.Length; i < len; i++)
            {
                ResetPos(i);
            }
        }

        /// <summary>
        /// 定义一个index
        ///   要把index(cloud)的位置重新放置到可视范围
        ///   那么他前面的那个cloud的位置需要找到，在它的右边就是index(cloud)显示的区域
        /// </summary>
        void ResetPos(int index)
        {
            if (index < 0 || index >= sprites.Length) return;
            // The predecessor wraps around, so index 0 is placed after the last child.
            int left = (index - 1 + sprites.Length) % sprites.Length;
            UIWidget leftSprite = sprites[left];
            UIWidget tmpSprite = sprites[index];

            Vector2 leftPos = leftSprite.transform.localPosition;
            Vector2 tmpPos = tmpSprite.transform.localPosition;

            // The centre-to-centre gap is half of each width plus offset. For example, a left
            // widget at x 100 with width 200, this widget at width 100 and an offset of 10 give
            // 100 + 100 + 50 + 10 = 260.
            tmpPos.x = leftPos.x + (leftSprite.width / 2f + tmpSprite.width / 2f) + offset;
            tmpSprite.transform.localPosition = tmpPos;
        }

        /// <summary>
        /// 缓冲局部的云
        /// </summary>
        void CatcheSprites()
        {
            // A child without a UIWidget leaves a null entry at its index.
            sprites = new UIWidget[transform.childCount];

            for (int i = 0, len = sprites.Length; i < len; i++)
            {
                sprites[i] = transform.GetChild(i).GetComponent<UIWidget>();
            }
        }
    }
}
