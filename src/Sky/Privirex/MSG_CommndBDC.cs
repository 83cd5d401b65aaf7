/*
 * Routes a pushed server notification into the running game. When the protocol id is in
 * MSG_CommndManager's shared type table and the result is success, push scans the notification's
 * properties by reflection. It hands every property whose type equals the registered type to
 * gameManager's command list. A GameStartBDC in the Prepare state also starts fixed updates, and a
 * SettleRepotBDC sets the game-over flag.
 */
using System;
using com.melretra.yangyang.protobuf;
using System.Reflection;
using com.melretra.server.yangyang.client;
namespace Sky.Privirex
{
    /// <summary>
    /// Uses the type table that MSG_CommndManager.getInstance fills, so that singleton must hold
    /// the protocol id before push can match anything.
    /// </summary>
    public class MSG_CommndBDC : Msg_Manager
    {
        protected int userid;
        public MSG_CommndBDC(int userid)
        {
            this.userid = userid;
            //指令构造函数
        }
        /// <summary>
        /// Logs each public property's name and value for _msg; returns false only when _msg is
        /// null.
        /// </summary>
        private bool showClassInfo(object _msg)
        {
            if (_msg == null)
                return false;
            PropertyInfo[] info = _msg.GetType().GetProperties();
            for (int i = 0; i < info.Length; i++)
            {
                Debuger.LogWarning("name: " + info[i].Name);
                object value = info[i].GetValue(_msg, null);
                Debuger.LogWarning("value :" + value);
            }

            return true;
        }
        public override bool push(NotifyProtocol _msg)
        {
            if (MSG_CommndManager.getInstance().commndType.ContainsKey(_msg.protocolId) && _msg.result == ProtocolConsts_Fields.SUCCESS)
            {

                Type t = MSG_CommndManager.getInstance().commndType[_msg.protocolId];
                // Every property of the notification is checked, so each property whose type
                // matches is queued.
                PropertyInfo[] info = _msg.GetType().GetProperties();
                for (int i = 0; i < info.Length; i++)
                {
                    if (t == info[i].PropertyType)
                    {
                        // With no live gameManager the payload is dropped: it is logged when
                        // isReGet is false and silently skipped when isReGet is true.
                        if (!NetWorkManager.GetInstance().isReGet && gameManager.GetInstance() == null)
                        {
                            Debuger.LogError("Enterlevel");
                        }
                        else if (gameManager.GetInstance() != null)
                        {
                            gameManager.GetInstance().addCommndtoList(info[i].GetValue(_msg, null));
                            // A GameStartBDC arriving in any state other than Prepare is still
                            // queued but does not call PlayFixedUpdate.
                            if (t == typeof(GameStartBDC) && gameManager.GetInstance().Fsm.State == GameStates.Prepare)
                            {
                                gameManager.GetInstance().PlayFixedUpdate();
                            }
                            else if (t == typeof(SettleRepotBDC))
                            {
                                gameManager.GetInstance().BGameOver = true;
                            }
                        }

                    }
                }
                // True only means the id was registered and successful; it is returned even if no
                // property matched or no game was running.
                return true;
            }
            return false;
        }
    }
}
