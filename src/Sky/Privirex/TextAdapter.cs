/*
 * Keeps a label at its natural size until the printed text reaches width, then fixes the width and
 * lets the height grow. SetValue turns null into empty text before adapting.
 */
using UnityEngine;
using XLua;

namespace Sky.Privirex
{
    [ExecuteInEditMode]
    public class TextAdapter : MonoBehaviour
    {
        public float offset;

        public float width;

        private UILabel lbl;

        private void Awake()
        {
            this.lbl = this.transform.GetComponent<UILabel>();
        }
        
        public void SetValue(string content)
        {
            content = content ?? string.Empty;
            this.lbl.text = content;
            Adapt();
        }

        /// <summary>
        /// With width 200 and offset 10, printed text 230 wide gives a label 210 wide that wraps
        /// onto more lines.
        /// </summary>
        [ContextMenu("Adapt")]
        public void Adapt()
        {
            // 当实际字符长度大于节点尺寸
            if (this.lbl.printedSize.x >= this.width)
            {
                // 自适应高度
                this.lbl.overflowMethod = UILabel.Overflow.ResizeHeight;
                // 并且固定宽度
                this.lbl.width = (int)(width + offset);
            }
            else
            {
                // 自适应宽高
                this.lbl.overflowMethod = UILabel.Overflow.ResizeFreely;
            }
        }
    }
}
