/*
 * Keeps one player's queue of cards and the three sheep icons that cycle through it. Cards are
 * stored in arrival order. CardNum is the head cursor: getCardwithId() and getCard advance it and
 * also bump sheepNum. CardIconNum separately tracks the next card type to place on an icon. The
 * first batch added to an empty queue fills all three icons. After that, ShowNextSheepIcon starts
 * the CD, tweens the icons round one slot, refills the icon that leaves the front and advances
 * CurSheepIndex modulo 3. Awake caches the icon positions used as tween targets, and Start loads
 * card counts from a JSON file.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Sky.Privirex
{

	
	public class sheepCardCtrl : MonoBehaviour
	{
		private string path = "GameCtrl.json";
		private Dictionary<string,object>	sheepCardnumJson;
		
		//下一个卡牌在动画结束后应该去的地方
		public int dir = 0;//0left;1up;2right
		public float switchDuration = 0.5f;
		
		
		//三只羊圈
		public goSheepIcon[] _goSheepIcon;

		//每个人的发牌总数
		public int  sheepNum;
		/// <summary>
		/// This counts cards handed out from the front of result; GETCARD_HEAD peeks at this index
		/// without moving it.
		/// </summary>
		private int CardNum;
		
		/// <summary>
		/// This is the index in result of the next card type to show on an icon; it moves
		/// independently of CardNum.
		/// </summary>
		public int CardIconNum;//icon比牌的数目多3
		/// <summary>
		/// Start overwrites these values, reading exactly as many entries from the JSON list as
		/// this array holds.
		/// </summary>
		private int[]  sleepCard_num = {16,12,6,4,2};//各种牌的数目

		public CdlayerCtrl CdLayer;
		public string PlayerName;
		
		List<sheepCard> result = new List<sheepCard>();//保存牌的内容
		Dictionary<int,List<int>> resultdic = new Dictionary<int, List<int>>();
		
		private System.Random random;
		public  GameObject sheep_virtual;//羊头虚影图片
		public  GameObject sheep_virtual_ins;
		
		public bool cdPlay = true;//是否播放tween动画
		#region
		/// <summary>
		/// 记录当前羊在第几个位置，0 1 2
		/// </summary>
		[SerializeField]
		private int curSheepIndex = 0;

		/// <summary>
		/// This always stays in 0..2, because it is only set to 0 or to (value + 1) % 3.
		/// </summary>
		public int CurSheepIndex
		{
			get { return curSheepIndex; }
			private set { curSheepIndex = value; }
		}

		/// <summary>
		/// 缓存三个卡牌icon的position
		/// </summary>
		public Vector3[] cdPos;
		void Awake()
		{
			CurSheepIndex = 0;
			// The positions are captured before any tween moves the icons, so they remain fixed
			// slot targets.
			CatcheCSPos();
		}
		#endregion
		void Start ()
		{
			PlayerName = gameObject.name;
			// The tick count is truncated to int, and the cast binds before &, so the seed is that
			// truncated value ANDed with the name's hash.
			random = new System.Random (unchecked((int)DateTime.Now.Ticks&PlayerName.GetHashCode()));
			sheepCardnumJson = GameUtil.getJson (path);
			
			for (int i = 0;i <sleepCard_num.Length; i++) {
				// Each JSON entry is converted with Convert.ToInt32, so numeric values of any
				// boxed type are accepted.
				sleepCard_num [i] = Convert.ToInt32(((List<object>)sheepCardnumJson [("sheepNum")]) [i]);
			}
			cardInit ();

		}

		private void CatcheCSPos()
		{
			cdPos = new Vector3[_goSheepIcon.Length];
			for (int i = 0, imax = cdPos.Length; i < imax; i++)
			{
				cdPos[i] = _goSheepIcon[i].transform.localPosition;
			}
		}

		/// <summary>
		/// 添加网络牌
		/// </summary>
		/// <param name="netCard">Net card.</param>
		public void addCard(List<sheepCard> netCard)
		{
			// Only the first batch into an empty queue sets up the icons; later batches just
			// append.
			if (result.Count == 0) 
			{
				result.AddRange (netCard);
				sheepIconInit ();
			} 
			else 
			{
				result.AddRange (netCard);
			}
		}
		/// <summary>
		/// 重置卡牌.
		/// </summary>
		/// <param name="netCard">Net card.</param>
		public void resetCard(List<sheepCard> netCard)
		{
			// Leaves the icons showing their old types; the card-refresh animation's callback
			// calls sheepIconInit once the icons have turned.
			CardNum = 0;
			// Both cursors are rewound because the new cards replace the old ones from index 0.
			CardIconNum = 0;
			result.Clear ();
			result.AddRange (netCard);

		}


		/// <summary>
		/// Empties the card.
		/// </summary>
		public void emptyCard()
		{
			CardNum = 0;
			CardIconNum =0;
			result.Clear ();
			
		}




		/// <summary>
		/// This overload is for bare type lists, wrapping each type as a card with id -1.
		/// </summary>
		public void addCard(List<int> netCard)
		{		
			if (result.Count == 0) 
			{

				result.AddRange (sheepCard.converTypeToSheepCard(netCard));
				sheepIconInit ();
			} 
			else 
			{
				result.AddRange (sheepCard.converTypeToSheepCard(netCard));
			}
		}

		//初始化三只羊
		public void sheepIconInit ()
		{

			// Slots are filled starting at the front. For example, with CurSheepIndex 1, slots 1,
			// 2 and 0 get cards CardIconNum, +1 and +2. CardNum does not move.
			for (int i=0; i<3; ++i) {
				_goSheepIcon [(CurSheepIndex+i)%3].setTypeIcon (getCard(CardIconNum),PlayerName);
				CardIconNum++;
			}
		}

		private void cardInit ()
		{
			CardNum = 0;
		}
		
		void LogResult ()
		{
			foreach (sheepCard card in result) {
				Debuger.LogWarning (card);
			}
		}
		
		/*
		 *获取卡牌
		 * 
		 */
		public sheepCard getCardwithId (int cardNum)
		{
			return result [cardNum];
		}
		/// <summary>
		/// This peeks without moving CardNum; any other type value returns null.
		/// </summary>
		public sheepCard  getCardwithId(GETCARDTYPE type)
		{
			int index = 0;
			switch (type) {
			case GETCARDTYPE.GETCARD_HEAD:
				index  = CardNum;
				break;
			case GETCARDTYPE.GETCARD_END:
				index  = result.Count-1;
				break;
			default:
				
				return null;
				
			}
			// Returns null if the list is empty or the head cursor has reached the end.
			if (index < 0 || index >= result.Count) {
				return null;
			}
			return result [index];
		}

		/// <summary>
		/// It returns the card the cursor just passed. When the queue is used up it returns null
		/// and leaves CardNum and sheepNum unchanged.
		/// </summary>
		public sheepCard getCardwithId ()
		{
			if (CardNum < result.Count) {
				CardNum++;
				sheepNum++;
			} else {
				return null;
			}
			return result [CardNum - 1];
		}
		
		/// <summary>
		/// Like getCardwithId(), but it returns only the type, or -1 when the queue is used up.
		/// </summary>
		private int getCard ()
		{
			if (CardNum < result.Count) {
				CardNum++;
				sheepNum++;
			} else {
				return -1;
			}
			return result [CardNum - 1].Type;
		}
		private int getCard(int cardNum)
		{
			// Returns -1 if CardIconNum has passed the end of the list.
			if (cardNum < 0 || cardNum >= result.Count) {
				return -1;
			}
			return result [cardNum].Type;
		}
		
		/// <summary>
		/// 手动 下一张icon出场
		/// </summary>
		public void ShowNextSheepIcon ()
		{
			CdLayer.CdStart ();

			float dur = switchDuration;

			// cur is the front icon, next is the one after it, and style is the third.
			Transform curTransForm = _goSheepIcon [CurSheepIndex].transform;
			curTransForm.FindChild ("bg").GetComponent<UISprite> ().spriteName = "battlehead2";
			Transform nextTransForm = _goSheepIcon [(CurSheepIndex + 1) % 3].transform;
			nextTransForm.FindChild ("bg").GetComponent<UISprite> ().spriteName = "battlehead1";
			Transform styleTransForm = _goSheepIcon [(CurSheepIndex + 2) % 3].transform;
			styleTransForm.FindChild ("bg").GetComponent<UISprite> ().spriteName = "battlehead2";
			
			
			UISprite curSprite = curTransForm.gameObject.GetComponent<UISprite> ();
			UISprite nextSprite = nextTransForm.gameObject.GetComponent<UISprite> ();
			UISprite styleSprite = styleTransForm.gameObject.GetComponent<UISprite> ();
			
			// The slot positions are fixed: next slides to slot 0 and style to slot 1. cur jumps
			// one spacing past slot 2 and slides back into it. For example, slots at x 0, 50 and
			// 100 make cur start at 150.
			Vector3 curPos = cdPos[0] ;
			Vector3 nextPos = cdPos [1] ;
			Vector3 stylePos = cdPos [2] ;
            //深度交换
			int curdepth = curSprite.depth;
			curSprite.depth = styleSprite.depth;
			styleSprite.depth = nextSprite.depth;
			nextSprite.depth = curdepth;
			
			curSprite.alpha = 0.4f;
			nextSprite.alpha = 1;
			styleSprite.alpha = 0.6f;
			//tween动画开关
			if (cdPlay) {
				TweenPosition curTW = curTransForm.gameObject.GetComponent<TweenPosition> ();
				TweenPosition nextTW = nextTransForm.gameObject.GetComponent<TweenPosition> ();
				TweenPosition styleTW = styleTransForm.gameObject.GetComponent<TweenPosition> ();
				
				// NGUI's TweenPosition.Begin reuses a tweener in group 0, so resetting the group
				// and delay makes the calls below restart these tweens at once.
				if (curTW.tweenGroup != 0) {
					curTW.tweenGroup = 0;
					curTW.delay = 0f;
				}
				if (nextTW.tweenGroup != 0) {
					nextTW.tweenGroup = 0;
					nextTW.delay = 0f;
				}
				if (styleTW.tweenGroup != 0) {
					styleTW.tweenGroup = 0;
					styleTW.delay = 0f;
				}
				// Each running tween is snapped to its end and disabled before the new tweens
				// begin.
				nextTW.value = nextTW.to;
				styleTW.value = styleTW.to;
				curTW.value = curTW.to;
				
				nextTW.enabled = false;
				styleTW.enabled = false;
				curTW.enabled = false;
				
				TweenPosition.Begin (nextTransForm.gameObject, dur, curPos);
				TweenPosition.Begin (styleTransForm.gameObject, dur, nextPos);
				curTransForm.localPosition = stylePos - (nextPos - stylePos);
				TweenPosition.Begin (curTransForm.gameObject, dur, stylePos);
			}
			//设下一个icon的卡牌类型
			_goSheepIcon [CurSheepIndex].setTypeIcon (getCard(CardIconNum),PlayerName);
			CardIconNum++;
			CurSheepIndex = (CurSheepIndex+1)%3;
			
			
			
		}

		/// <summary>
		/// 添加锁定CD
		/// </summary>
		/// <param name="cdTime">Cd time.</param>
		public void AddLockCD (float cdTime,long taguserid)
		{
			CdLayer.addLockCd (cdTime,taguserid);
		}

        public bool isCDOver()
        {           
            return CdLayer.isCdOver();            
        }
		
		/// <summary>
		/// 获取当前羊的卡牌
		/// </summary>
		/// <returns>The this sheep I.</returns>
		public int getThisSheepID()
		{
			// This reads the type shown on the current front icon.
			return _goSheepIcon[CurSheepIndex].SheepType;
		}

        public void addScore(int score)
        {
        }

		void Update ()
		{
			if (sheep_virtual_ins != null) {
				sheep_virtual_ins.transform.localPosition = Input.touches [0].position;
			}
		
		}

		public void SheepTitlePress ()
		{
			// The ghost image is parented under this object and mirrored by the -1 x scale; Update
			// moves it to the first touch while it exists.
			sheep_virtual_ins = Instantiate (sheep_virtual,transform) as GameObject;
			sheep_virtual_ins.transform.localScale = new Vector3 (-1, 1, 1);
			sheepCard card = getCardwithId (GETCARDTYPE.GETCARD_HEAD);
			if (card != null) {
				// The sprite name is built from the head card's type; with no card, the prefab's
				// own sprite stays.
				sheep_virtual_ins.GetComponent<UISprite> ().spriteName = "blacksheep" + card.Type + "_impact0";
			}
         
		}

		public void SheepTitleRelease ()
		{
			// Once it is destroyed, the Unity null check in Update stops moving it.
			Destroy (sheep_virtual_ins);
		}
	
	}
}
