/*
 * Runs a UFO through three states on a MonsterLove state machine, which calls the matching
 * StateName_Enter method on each change: fly above tagSheep, abduct it through the sheep's own
 * animation, then rise off and destroy itself. The exit resumes play by switching the game manager
 * back to GameStates.Play and calling OnApplicationPause(false). tagSheep and light must be
 * assigned before Start runs.
 */
using UnityEngine;
namespace Sky.Privirex
{
	public class ufo : MonoBehaviour
	{
		public const int FLYTOSHEEPTime = 1;
		public const int SUCKTime = 1;
		public const int LEAVETime = 1;
		/// <summary>
		/// 目标羊
		/// </summary>
		public GameObject tagSheep;
		/// <summary>
		/// 射灯
		/// </summary>
		public GameObject light;
		/// <summary>
		/// ufo飞船状态
		/// </summary>
		private MonsterLove.StateMachine.StateMachine<UfoStates> fsm;

		private void Start()
		{		
			fsm = MonsterLove.StateMachine.StateMachine<UfoStates>.Initialize(this, UfoStates.FLYTOSHEEP);
		}
		private void FLYTOSHEEP_Enter()
		{
			Debuger.Log("FLYTOSHEEP_Enter");

			//飞到羊身旁
			TweenPosition fly = UITweener.Begin<TweenPosition>(gameObject, FLYTOSHEEPTime);

			fly.from = transform.position;
			// The flight ends 200 units above the sheep, and its finish callback starts SUCK.
			fly.to = new Vector3(tagSheep.transform.localPosition.x, tagSheep.transform.localPosition.y + 200, tagSheep.transform.localPosition.z);

			gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			GameUtil.playAnim(fly, ()=>{
				fsm.ChangeState(UfoStates.SUCK);
			});

			TweenRotation Rotation = UITweener.Begin<TweenRotation>(gameObject, FLYTOSHEEPTime);
			Rotation.from = transform.localEulerAngles;
			Rotation.to = Vector3.zero;
			//判断方向右转还是左转
			Rotation.quaternionLerp = ((Rotation.from.z < 0) ? false : true);
			Rotation.PlayForward();
		}
		private void SUCK_Enter()
		{
			Debuger.Log("SUCK_Enter");
			light.SetActive(true);
			sheep _sheep = tagSheep.GetComponent<sheep>();
			// The beam is tinted red when the sheep's owner is MySheep.
			if (tagSheep != null && _sheep._sheepinfo.Owenr == sheepOwner.MySheep)
			{
				light.GetComponent<UISprite>().color = new Color(255, 0, 0, light.GetComponent<UISprite>().color.a);
			}
			tagSheep.GetComponent<sheep>().playufoAni(()=>{
				//删除羊delete sheep
				if (tagSheep != null)
				{
					// If RemoveSheep fails the sheep is destroyed by hand; LEAVE follows either
					// way.
					bool ret = sheepCtrl.RemoveSheep(_sheep);
					if (!ret)
					{
						//不等了超时了~~~，所以手动删除它
						_sheep.SheepDestroy();
					}
					Debuger.Log(ret?"删除羊成功":"删除羊失败");
				}
				fsm.ChangeState(UfoStates.LEAVE);
			});
		}
		private void LEAVE_Enter()
		{
			Debug.Log("LEAVE_Enter");
			//上升离开
			TweenPosition leave = UITweener.Begin<TweenPosition>(gameObject, LEAVETime);
			leave.to = new Vector3(0, 1000, 0);
			// The climb starts from the current position and heads toward (0, 1000, 0).
			leave.SetStartToCurrentValue();
			light.SetActive(false);
			GameUtil.playAnim(leave, ()=>{
				Debug.Log("LEAVE_Finsh");
				Destroy(gameObject);
				//回到Play状态
				gameManager.GetInstance().Fsm.ChangeState(GameStates.Play);
				gameManager.GetInstance().OnApplicationPause(false);

			});
		}
		void Update()
		{
		}
	}
}
