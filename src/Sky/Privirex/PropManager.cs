// Replacement for the game's missing PropManager: the player's props (the table with owned counts, the battle bag, the prop slots) kept in step with the server.
using System;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using QFramework;
using UnityEngine;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
    /// <summary>
    /// Every count the server sends is absolute: an answer or push sets a prop's Propnum, it never
    /// adds to it. myPropBag holds the same PropInv objects as PropsDic, so a change shows in both.
    /// </summary>
    public class PropManager : QSingleton<PropManager>
    {
        /// <summary>
        /// Every prop of tbl_prop_info, with the player's count (0 = not owned).
        /// </summary>
        public Dictionary<long, PropInv> PropsDic { get; private set; }
        /// <summary>
        /// The battle props of the last bag answer, with their lock state.
        /// </summary>
        public Dictionary<int, PropInv> myPropBag { get; private set; }
        /// <summary>
        /// The saved battle slots, in slot order; they unlock from the first one on.
        /// </summary>
        public List<PropHole> myPropHole { get; private set; }
        /// <summary>
        /// The slots during a match, indexed by slot id; the match's pushes fill them.
        /// </summary>
        public List<PropHole> myInGamePropHole { get; private set; }

        Action<List<PropInv>> updateNotify;

        private PropManager()
        {
            PropsDic = new Dictionary<long, PropInv>();
            myPropBag = new Dictionary<int, PropInv>();
            myPropHole = new List<PropHole>();
            myInGamePropHole = new List<PropHole>();

            List<PropInfo> infos;
            PropHelper.Instance.ConvertJsonToPropInfo("tbl_prop_info.Json", out infos);
            foreach (PropInfo info in infos)
                PropsDic[info.id] = new PropInv(info, 0);

            MSG_CommndManager.getInstance().registerCommndType(413, typeof(ChangeUserPropBDC), ChangePropBDC);
            MSG_CommndManager.getInstance().registerCommndType(414, typeof(PropExpiredBDC), ExpiredPropBDC);
            LoginMgr.Instance.SuccessNotify += AllPropsReq;
            LoginMgr.Instance.RegisterSuccessNotify += AllPropsReq;
        }

        public void RegisterUpdateNotify(Action<List<PropInv>> fun)
        {
            updateNotify += fun;
        }

        public void RemoveUpdateNotify(Action<List<PropInv>> fun)
        {
            updateNotify -= fun;
        }

        /// <summary>
        /// True when the player does not hold the prop: unknown, a count of 0, or a timed prop
        /// whose expiry date has passed.
        /// </summary>
        public bool CheckExpire(long propId)
        {
            PropInv prop;
            if (!PropsDic.TryGetValue(propId, out prop) || prop.Propnum <= 0)
                return true;
            object expireDate;
            return prop.AttriDic.TryGetValue(PropInv.AttriEnum.expireSec, out expireDate) && expireDate != null
                && (long)expireDate <= GameUtil.CovertDateTimeInt(GameUtil.GetNowDateTime());
        }

        /// <summary>
        /// A new PropInv of the table's prop with the given count, for showing (e.g. a mail's
        /// rewards); the player's props are not touched.
        /// </summary>
        public PropInv getPropInv(int id, int num)
        {
            return new PropInv(PropHelper.Instance.GetProp(id), num);
        }

        /// <summary>
        /// leftProps are the player's match props in slot order; slots past them are emptied.
        /// </summary>
        public void RefeshInGameProp(List<Prop> leftProps)
        {
            while (myInGamePropHole.Count < leftProps.Count)
                myInGamePropHole.Add(new PropHole { id = myInGamePropHole.Count });
            for (int i = 0; i < myInGamePropHole.Count; i++)
            {
                myInGamePropHole[i].propId = i < leftProps.Count ? leftProps[i].id : 0;
                myInGamePropHole[i].propnum = i < leftProps.Count ? leftProps[i].num : 0;
            }
        }

        #region net

        public void sendPropBagReq(NetWorkManager.ReceiveFun fun)
        {
            Send(new PropBagReq(), fun, np =>
            {
                myPropBag.Clear();
                foreach (PropInv prop in SetProps(np.propBagResp.props))
                {
                    prop.isLock = np.propBagResp.lockPropIds.Contains(prop.PropId);
                    myPropBag[prop.PropId] = prop;
                }
                Notify(new List<PropInv>(myPropBag.Values));
            });
        }

        /// <summary>
        /// idAndNum is (prop id, count to buy); the answer carries the new counts.
        /// </summary>
        public void sendBuyPropReq(NetWorkManager.ReceiveFun fun, Vector2 idAndNum)
        {
            BuyPropReq req = new BuyPropReq();
            req.prop.Add(new Prop { id = (int)idAndNum.x, num = (int)idAndNum.y });
            Send(req, fun, np => Notify(SetProps(np.buyPropResp.prop)));
        }

        public void sendUnLockSkillReq(NetWorkManager.ReceiveFun fun, int propId)
        {
            Send(new UnLockSkillReq { propId = propId }, fun, np =>
            {
                PropInv prop;
                if (myPropBag.TryGetValue(propId, out prop))
                {
                    prop.isLock = false;
                    Notify(new List<PropInv> { prop });
                }
            });
        }

        /// <summary>
        /// On success one of the prop leaves the match slot and the player's count.
        /// </summary>
        public void sendUsePropReq(int propId, int slot)
        {
            Send(new UsePropReq { propId = propId, slotId = slot }, null, np =>
            {
                if (myInGamePropHole[slot].propnum > 0)
                    myInGamePropHole[slot].propnum--;
                PropInv prop;
                if (PropsDic.TryGetValue(propId, out prop) && prop.Propnum > 0)
                {
                    prop.Propnum--;
                    Notify(new List<PropInv> { prop });
                }
            });
        }

        public void sendPropHoleReq(NetWorkManager.ReceiveFun fun)
        {
            Send(new PropHoleReq(), fun, np =>
            {
                PropHoleResp resp = np.propHoleResp;
                myPropHole.Clear();
                for (int i = 0; i < resp.holes.Count; i++)
                {
                    myPropHole.Add(new PropHole
                    {
                        id = i,
                        propId = resp.holes[i].id,
                        propnum = resp.holes[i].num,
                        isLock = i >= resp.unLockNum,
                        unlockPrice = i < resp.unLockPrice.Count ? new Coin(resp.unLockPrice[i]) : null
                    });
                }
                while (myInGamePropHole.Count < myPropHole.Count)
                    myInGamePropHole.Add(new PropHole { id = myInGamePropHole.Count });
            });
        }

        /// <summary>
        /// Opens the next num locked slots.
        /// </summary>
        public void sendBuyPropHoleReq(int num, NetWorkManager.ReceiveFun fun)
        {
            Send(new BuyPropHoleReq { num = num }, fun, np =>
            {
                int left = num;
                foreach (PropHole hole in myPropHole)
                {
                    if (hole.isLock && left-- > 0)
                        hole.isLock = false;
                }
            });
        }

        /// <summary>
        /// list holds (prop id, count) for each unlocked slot in slot order.
        /// </summary>
        public void sendSavePropHoleReq(int count, NetWorkManager.ReceiveFun fun, Vector2[] list)
        {
            SavePropHoleReq req = new SavePropHoleReq();
            for (int i = 0; i < count; i++)
                req.holes.Add(new Prop { id = (int)list[i].x, num = (int)list[i].y });
            Send(req, fun, np =>
            {
                List<PropHole> open = myPropHole.FindAll(c => !c.isLock);
                for (int i = 0; i < open.Count && i < req.holes.Count; i++)
                {
                    open[i].propId = req.holes[i].id;
                    open[i].propnum = req.holes[i].num;
                }
            });
        }

        /// <summary>
        /// After login: the answer lists everything the player holds; the rest count 0. The battle
        /// bag is asked for too, as the loadout screens and the prop shop read it.
        /// </summary>
        void AllPropsReq(NotifyProtocol login)
        {
            sendPropBagReq(null);
            Send(new GetAllUserPropInfosReq(), null, np =>
            {
                foreach (PropInv prop in PropsDic.Values)
                    prop.Propnum = 0;
                Notify(SetProps(np.getAllUserPropInfosResp.props));
            });
        }

        /// <summary>
        /// The caller's callback runs after the state is updated from a 200 answer.
        /// </summary>
        void Send<T>(T req, NetWorkManager.ReceiveFun fun, Action<NotifyProtocol> onOk)
        {
            NetWorkManager.GetInstance().SendMessage(req, msg =>
            {
                NotifyProtocol np = msg as NotifyProtocol;
                if (np.result == ProtocolConsts_Fields.SUCCESS)
                    onOk(np);
                return fun == null || fun(msg);
            });
        }

        #endregion

        #region BDC

        bool ChangePropBDC(NotifyProtocol np)
        {
            if (np.result == ProtocolConsts_Fields.SUCCESS)
                Notify(SetProps(np.changeUserPropBDC.props));
            return true;
        }

        bool ExpiredPropBDC(NotifyProtocol np)
        {
            PropInv prop;
            if (np.result == ProtocolConsts_Fields.SUCCESS && PropsDic.TryGetValue(np.propExpiredBDC.propId, out prop))
            {
                prop.Propnum = 0;
                Notify(new List<PropInv> { prop });
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Sets each known prop from the server: the count, a timed prop's expiry date (Unix ms;
        /// 0 = none), and a use-limited prop's remaining uses, which the server sends as num.
        /// </summary>
        List<PropInv> SetProps(List<Prop> props)
        {
            List<PropInv> changed = new List<PropInv>();
            foreach (Prop p in props)
            {
                PropInv prop;
                if (!PropsDic.TryGetValue(p.id, out prop))
                    continue;
                prop.Propnum = p.num;
                if (prop.AttriDic.ContainsKey(PropInv.AttriEnum.expireSec))
                    prop.AttriDic[PropInv.AttriEnum.expireSec] = p.expireDate > 0 ? (object)p.expireDate : null;
                if (prop.AttriDic.ContainsKey(PropInv.AttriEnum.useTimes))
                    prop.AttriDic[PropInv.AttriEnum.useTimes] = p.num;
                changed.Add(prop);
            }
            return changed;
        }

        void Notify(List<PropInv> changed)
        {
            if (updateNotify != null)
                updateNotify(changed);
        }
    }
}
