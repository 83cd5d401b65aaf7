/*
 * Drives a looping preview of a walking sheep sprite: ReSetPreView must run after Awake, since it
 * uses the sprite and animation components and the collider table that Awake caches. It places the
 * sheep at startPos, picks the atlas, walk animation and collider shape for the fashion's sheep
 * type, and Update then moves it sideways each frame. When its trigger meets another object tagged
 * "previewSheep", it switches to the impact animation and counts down impactCount seconds. It then
 * fades out over two seconds and calls ReSetPreView again, which starts the cycle over.
 */
using System;
using UnityEngine;
using com.melretra.yangyang.protobuf;
using com.melretra.yangyang;
using QFramework;
using Random = UnityEngine.Random;

namespace Sky.Privirex
{
    public class PreViewSheepHandler : MonoBehaviour
    {
        int direction;
        long fashionId;

        public float speed = 0.2f; //小羊运动时的速度
        public float impactCount = 3f;
        public Vector2 startPos;

        string animName;
        bool impacted = false;
        UISprite sprite;
        UISpriteAnimation anim;

        TweenAlpha ta;

        static Vector2[] sheepCldPos;
        static Vector2[] sheepCldScales;

        void Awake()
        {
            sprite = transform.GetComponent<UISprite>();

            anim = transform.GetComponent<UISpriteAnimation>();

            cacheSColliderInfo();
        }

        /// <summary>
        /// Puts the sheep back to its start state, so it is used both for the first setup and by
        /// the fade-out callback; impactCount is reset to 3 seconds here, replacing any value set
        /// in the Inspector.
        /// </summary>
        public void ReSetPreView(long fashionId, int direction)
        {
            impactCount = 3f;


            this.direction = direction;
            this.fashionId = fashionId;
            // The sign of speed comes only from direction, e.g. speed 0.2 with direction -1 gives
            // -0.2, so the sheep walks left; a direction of 0 gives speed 0.
            speed = Mathf.Abs(speed) * direction;

            transform.localPosition = startPos;
            sprite.alpha = 1f;

            PropInv fashion = QSingleton<PropManager>.Instance.PropsDic[fashionId];
            if (fashion.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && fashion.AttriDic[PropInv.AttriEnum.sheeptype] != null)
            {
                int type = (int)fashion.AttriDic[PropInv.AttriEnum.sheeptype];

                UIAtlas atl = GameUtil.getSheepAtlas((int)fashionId);

                //小羊动画名称
                string name = (direction <= 0 ? "blacksheep" : "whitesheep") + type;

                //设置小羊动画
                impacted = false;
                sprite.atlas = atl;
                animName = name;
                anim.namePrefix = animName + "_walk";

                setBoxCollider2D(type);
            }

        }

        // Update is called once per frame
        void Update()
        {
            if (!impacted)
            {
                transform.Translate(speed * Time.deltaTime, 0, 0);
            }
            else if (impacted && !impactOuting)
            {
                // Counts down in real seconds; impactOuting stops the fade from starting again on
                // later frames while it is still running.
                impactCount -= Time.deltaTime;
                if (impactCount <= 0)
                {
                    impactOuting = true;
                    OutImpactAnim();
                }
            }
        }

        bool impactOuting = false;
        void OutImpactAnim()
        {
            if (ta == null)
            {
                // The tween is added once and reused, and its finish callback is cleared before
                // each run so resets never stack.
                ta = this.gameObject.AddComponent<TweenAlpha>();
            }

            ta.duration = 2f;
            ta.from = 1f;
            ta.to = 0f;
            ta.onFinished.Clear();
            ta.onFinished.Add(new EventDelegate(() =>
            {
                impactOuting = false;
                ta.ResetToBeginning();

                ReSetPreView(fashionId, direction);

            }));
            ta.PlayForward();
        }

        //碰撞
        void OnTriggerEnter2D(Collider2D coll)
        {

            if (coll.tag == "previewSheep")
            {
                anim.namePrefix = this.animName + "_impact";
                impacted = true;
            }
        }

        /// <summary>
        /// Static arrays are rebuilt from the "sheepShape" JSON in every instance's Awake, so all
        /// preview sheep share the last parsed table.
        /// </summary>
        void cacheSColliderInfo()
        {
            //缓存

            string sheepShapeStr = SheepJsonDate.getDate("sheepShape");

            sheepShapeList shap = new sheepShapeList();
            shap = JsonUtility.FromJson<sheepShapeList>(sheepShapeStr);

            sheepShapeItem[] shaps = shap.sheepShape;

            sheepCldPos = new Vector2[shaps.Length];
            sheepCldScales = new Vector2[shaps.Length];
            for (int i = 0; i < shaps.Length; i++)
            {
                sheepCldPos[i] = new Vector2(shaps[i].colliderPosX, shaps[i].colliderPosY);
                sheepCldScales[i] = new Vector2(shaps[i].colliderPosScaleX, shaps[i].colliderPosScaleY);
            }
        }

        public void setBoxCollider2D(int sheepTyp)
        {
            int indexOfShape = 0;
            if (direction == 1)
            {
                indexOfShape = sheepTyp;
            }
            else
            {
                // Shapes for direction 1 take slots 1 to 5 by type and other directions are offset
                // by five, then shifted to zero-based below, e.g. type 2, direction -1 gives shape
                // 7, array slot 6.
                indexOfShape = sheepTyp + 5;
            }
            // 设置碰撞器
            this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
            this.gameObject.GetComponent<BoxCollider2D>().offset = sheepCldPos[indexOfShape - 1];
            // The collider width comes from the cached scale but the height is fixed at 48.
            this.gameObject.GetComponent<BoxCollider2D>().size = new Vector2(sheepCldScales[indexOfShape - 1].x, 48);
        }
    }
}
