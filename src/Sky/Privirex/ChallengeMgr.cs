/*
 * Loads the challenge configuration once and exchanges challenge requests with the server, keeping
 * the player's status in a single shared ChallengeMyInfo. The constructor reads numbered config
 * keys until the first empty value, so reward sets and rules must be stored under consecutive
 * indexes. Each send method registers its receive method as the reply handler. The status reply
 * fills myinfo and raises the refresh event, while successful sign-up and reward-taking replies
 * each send a new status request so the view is redrawn from fresh data.
 */
using UnityEngine;

using System.Collections.Generic;
using QFramework;
using System;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
    public class ChallengeMgr :QSingleton<ChallengeMgr>
    {

        /// <summary>
        /// Reward keys are suffixed from 0 and rule keys from 1, for example
        /// challenge_rewards_win_counts_0, then _1, and so on.
        /// </summary>
        static readonly string info_key = "challenge_rewards_win_counts_";
        static readonly string rule_key = "ChallengeBasicInfo_rule";

		
        /// <summary>
        /// Set by the view in Awake and cleared in OnDestroy. Invoked with the raw result and
        /// message of each sign-up reply.
        /// </summary>
        public Action<int, string> SignInChallengeCallBack;
        ChallengeBasicInfo info = new ChallengeBasicInfo();
        ChallengeMyInfo myinfo = new ChallengeMyInfo();
        public ChallengeBasicInfo Info
        {
            get { return info; }
        }
        public ChallengeMyInfo Myinfo {
            get { return myinfo; }
        }
        private ChallengeMgr()
        {
            
            int index = 0;
            while (true)
            {
                string value = SysConfigHelper.Instance.getValue(info_key + index);
                if (!string.IsNullOrEmpty(value))
                {
					// Each value goes through SheepJsonDate.getJsonArray before JsonUtility parses
					// it into one reward set. Sets are appended in win-count order, so the list
					// index equals the win count.
					info.awards.Add(JsonUtility.FromJson<awards_Props>(SheepJsonDate.getJsonArray(value)));
                }
                else
                {
                    break;
                }
                ++index;
            }

            index = 1;
            while (true)
            {
                string value = SysConfigHelper.Instance.getValue(rule_key + index);
                if (!string.IsNullOrEmpty(value))
                {
                    info.rule.Add(value);
                }
                else
                {
                    break;
                }
                ++index;
            }


        }
        public void sendMyChallengeInfoReq()
        {	
			MyChallengeInfoReq	req = new MyChallengeInfoReq();
			NetWorkManager.GetInstance().SendMessage(req, receiveMyChallengeInfoResp, true);
        }
        /// <summary>
        /// Logs the failure and returns false when the result is not success. On success it copies
        /// the fields and dispatches refresh with no parameter, so listeners read Myinfo
        /// themselves.
        /// </summary>
        public bool receiveMyChallengeInfoResp(object resp)
        {	
			NotifyProtocol nr = resp as NotifyProtocol;
			if (nr.result == ProtocolConsts_Fields.SUCCESS)
			{
				MyChallengeInfoResp att = nr.myChallengeInfoResp;

				myinfo.isSign = att.signIn;
				// Only signed players receive counts. The current set is the one at index
				// winCount, and the next index is clamped to the last set: with 13 sets and 12
				// wins, both point to index 12.
				if (myinfo.isSign)
				{
					myinfo.completed = att.userChallengeInfo.completed;
					myinfo.winCount = att.userChallengeInfo.winCount;
					myinfo.failCount = att.userChallengeInfo.failCount;
					if (myinfo.winCount < 0 || myinfo.winCount > info.awards.Count)
					{
						Debuger.LogError("胜场数异常");
					}
					myinfo.curAwards = info.awards[myinfo.winCount];
					myinfo.moreAwards = info.awards[Mathf.Min(myinfo.winCount + 1, info.awards.Count-1)];
				}
				else
				{
					// For unsigned players, counts and reward sets keep their earlier values. Only
					// completed and signFee are reset, and signFee stays null when the server
					// sends none.
					myinfo.completed = false;
					myinfo.signFee = att.signFee == null ? null : new awards_Prop() { propId = att.signFee.id, count = att.signFee.num };
				
				}
				Debuger.LogError("DispatchEvent " + ChallengeMgr_EVENT_Type.ChallengeMgr_EVENT_Type_Refresh.ToString());
				UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(ChallengeMgr_EVENT_Type.ChallengeMgr_EVENT_Type_Refresh.ToString(), null);

			}
			else
			{
				Debuger.LogError("receiveMyChallengeInfoResp result" + nr.result);
				Debuger.LogError("receiveMyChallengeInfoResp msg" + nr.msg);
				return false;
			}
			return true;
        }

        public void sendSignInChallengeReq()
        {	
			SignInChallengeReq	req = new SignInChallengeReq();
			NetWorkManager.GetInstance().SendMessage(req, receiveSignInChallengeResp, true);
        }
        public bool receiveSignInChallengeResp(object resp)
        {	
			NotifyProtocol nr = resp as NotifyProtocol;
            // The callback runs before the success check, so the view sees failures as well as
            // successes.
            if (SignInChallengeCallBack != null)
            {
                SignInChallengeCallBack(nr.result, nr.msg);//界面显示

            }
			if (nr.result == ProtocolConsts_Fields.SUCCESS)
			{
                // Requests status again so that the refresh event redraws the view in its
                // signed-in state.
                sendMyChallengeInfoReq();
			
			}
			
			else
			{
				Debuger.LogError("receiveMyChallengeInfoResp result" + nr.result);
				Debuger.LogError("receiveMyChallengeInfoResp msg" + nr.msg);
				return false;
			}
			return true;
        }


        public void sendTakeChallengeRewardsReq()
        {	
			TakeChallengeRewardsReq	req = new TakeChallengeRewardsReq();
			NetWorkManager.GetInstance().SendMessage(req, receiveTakeChallengeRewardsResp, true);
        }
        /// <summary>
        /// Builds a new reward list from the reply, replacing myinfo.awards. It dispatches that
        /// list with the take event for the tip popup, then requests status again.
        /// </summary>
        public bool receiveTakeChallengeRewardsResp(object resp)
        {	
			NotifyProtocol nr = resp as NotifyProtocol;
			if (nr.result == ProtocolConsts_Fields.SUCCESS)
			{
				

				TakeChallengeRewardsResp att = nr.takeChallengeRewardsResp;
				
				
				myinfo.awards = new awards_Props();
				myinfo.awards.array = new List<awards_Prop>();
				for (int i = 0; i < att.rewards.Count; ++i)
				{


					myinfo.awards.array.Add(new awards_Prop() { count = att.rewards[i].num, propId = att.rewards[i].id});
				}
				UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(ChallengeMgr_EVENT_Type.ChallengeMgr_EVENT_Type_TakeProp.ToString(), myinfo.awards);
				

				sendMyChallengeInfoReq();

				
			}
			
			else
			{
				Debuger.LogError("receiveTakeChallengeRewardsResp result" + nr.result);
				Debuger.LogError("receiveTakeChallengeRewardsResp msg" + nr.msg);
				return false;
			}
			return true;
        }



     
 
    }

}
