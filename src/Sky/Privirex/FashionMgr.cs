/*
 * Tracks which clothes each sheep type is wearing and sends requests to put clothes on or take
 * them off. After a successful login or registration it fetches the worn clothes from the server,
 * and broadcast 216 later replaces one sheep's list. The per-sheep lists are keyed by the int
 * value of SheepType. They start as null and stay null until a response fills them, and the lookup
 * helpers treat null as wearing nothing. Each response or broadcast raises a MgrNotify event
 * whatever its result.
 */
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using UnityEngine;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex {

    public class FashionMgr : IMgr
    {

        public static readonly FashionMgr Instance = new FashionMgr();

        #region Data
        /// <summary>
        /// Key is the int of a SheepType; value is the list of worn prop ids, or null before data
        /// arrives.
        /// </summary>
        Dictionary<int, List<long>> sheepClothes;
        #endregion // Data

        private FashionMgr()
        {
            // Login success and registration success both lead to the same fetch of worn clothes.
            LoginMgr.Instance.SuccessNotify += GetUsingClothesAfterLogin;
            LoginMgr.Instance.RegisterSuccessNotify += GetUsingClothesAfterLogin;
            MSG_CommndManager.getInstance().registerCommndType(216, typeof(ChangeMyClothesBDC), UsingClothesRefreshedBDC);

            InitSheepClothesDic();
        }

        void GetUsingClothesAfterLogin(NotifyProtocol notify)
        {
            if (notify.result == ProtocolConsts_Fields.SUCCESS)
            {
                GetUsingClothesReq();
            }
        }

        void InitSheepClothesDic()
        {
            if (sheepClothes == null)
                sheepClothes = new Dictionary<int, List<long>>();
            sheepClothes.Clear();
            foreach (SheepType st in System.Enum.GetValues(typeof(SheepType)))
            {
                // One null slot per SheepType, so later ContainsKey checks find every type.
                sheepClothes.Add((int)st, null);
            }
        }

        #region methods
        
        //得到自己的设备装配
        void GetUsingClothesReq()
        {
            GetMyUseingClothesReq req = new GetMyUseingClothesReq();
            NetWorkManager.GetInstance().SendMessage(req, GetUsingClothesResp);
        }

        bool GetUsingClothesResp(System.Object notify)
        {
            NotifyProtocol packet = notify as NotifyProtocol;
            if (packet.result == ProtocolConsts_Fields.SUCCESS)
            {
                var myPacket = packet.getMyUseingClothesResp;

                // Indexer assignment writes keys 1 to 5 directly, adding any key the enum did not
                // create.
                sheepClothes[1] = myPacket.usingEquipment.sheepEquipment1;
                sheepClothes[2] = myPacket.usingEquipment.sheepEquipment2;
                sheepClothes[3] = myPacket.usingEquipment.sheepEquipment3;
                sheepClothes[4] = myPacket.usingEquipment.sheepEquipment4;
                sheepClothes[5] = myPacket.usingEquipment.sheepEquipment5;
            }

            DispachNotify(MgrNotify.FashionMgr_getUsingClothes, notify);
            return true;
        }

        //穿、脱服装
        public void UseOrUnUseClothes(int clothId)
        {
            int unusing = -1;
            // Searches every sheep's list; if the cloth is on any sheep the request takes it off,
            // otherwise it puts it on.
            foreach (var kv in sheepClothes)
            {
                if (kv.Value == null)
                    continue;
                unusing = kv.Value.FindIndex(c => c == clothId);
                if (unusing >= 0)
                    break;
            }

            // The found index is reused as the requested state: no match (-1) gives
            // CLOTHES_STATE_DRESS, any match gives CLOTHES_STATE_UNLOAD.
            unusing = unusing < 0 ? Consts_Fields.CLOTHES_STATE_DRESS : Consts_Fields.CLOTHES_STATE_UNLOAD;

            ChangeClothesReq req = new ChangeClothesReq()
            {
                clothesId = clothId,
                clothesState = unusing//1:穿上 2：脱下
            };
            // The reply handler leaves sheepClothes unchanged; only GetUsingClothesResp and
            // UsingClothesRefreshedBDC write it.
            NetWorkManager.GetInstance().SendMessage(req, UseOrUnUseClothesResp);
        }

        bool UseOrUnUseClothesResp(System.Object notify)
        {

            NotifyProtocol packet = notify as NotifyProtocol;
            if (packet.result == ProtocolConsts_Fields.SUCCESS)
            {
            }

            DispachNotify(MgrNotify.FashionMgr_changeCloth, notify);
            return true;
        }
        #endregion  //methods


        #region BDC

        bool UsingClothesRefreshedBDC(System.Object notify)
        {
            NotifyProtocol packet = notify as NotifyProtocol;
            if (packet.result == ProtocolConsts_Fields.SUCCESS)
            {
                var pClothesRefrech = packet.changeMyClothesBDC;
                int stype = (int)pClothesRefrech.playerClothesInfo.sheepType;
                // Broadcasts for a sheep type not in the dictionary are dropped; for a known type
                // the whole list is replaced.
                if (sheepClothes.ContainsKey(stype))
                {
                    sheepClothes[stype] = pClothesRefrech.playerClothesInfo.ClothesId;
                }
            }

            DispachNotify(MgrNotify.FashionMgr_clothRefreshBDC, notify);
            return true;
        }

        #endregion // BDC

        #region Extra
        /// <summary>
        /// Returns true when propId is in any sheep's worn list, and false while nothing has
        /// loaded.
        /// </summary>
        public bool CheckFashionIsUsing(long propId)
        {
            bool isUsing = false;
            foreach (var kv in sheepClothes) {
                if (kv.Value == null)
                    continue;
                isUsing = kv.Value.FindIndex(c => c == propId) >= 0;
                if (isUsing)
                    break;
            }
            return isUsing;
        }

        /// <summary>
        /// 根据传入的服装类型从二级数据中筛选
        /// </summary>
        public static List<long> GetUsingFashion(SheepType sheepType, int fashionType, SheepEquipment SheepEquipmentList)
        {
            //根据SheepType确定二级数据来源
            List<long> propId = new List<long>();
            // A sheep type not matched here leaves the empty list, so the result is empty.
            switch (sheepType)
            {
                case SheepType.sheep_1: propId = SheepEquipmentList.sheepEquipment1; break;
                case SheepType.sheep_2: propId = SheepEquipmentList.sheepEquipment2; break;
                case SheepType.sheep_3: propId = SheepEquipmentList.sheepEquipment3; break;
                case SheepType.sheep_4: propId = SheepEquipmentList.sheepEquipment4; break;
                case SheepType.sheep_5: propId = SheepEquipmentList.sheepEquipment5; break;
            }

            // Keeps the ids whose config prop_type equals fashionType; each id is narrowed to int
            // for the lookup.
            List<long> tmp = propId.FindAll(c =>
            {
                Debuger.Log("sheepFashion prop ID = " + c);
                var prop_info = PropHelper.Instance.GetPropInfoWithPropId((int)c);
                return (int)(long)prop_info["prop_type"] == fashionType;
            });

            return tmp;
        }

        /// <summary>
        /// 根据传入的服装类型从二级数据中筛选 ***PropID***
        /// </summary>
        public List<long> GetUsingFashion(SheepType sheepType, int fashionType)
        {
            // An unknown type returns null, while a known type with no data returns an empty list.
            if (!sheepClothes.ContainsKey((int)sheepType))
            {
                Debug.LogError("SheepTypeErrot: " + sheepType.ToString());
                return null;
            }

            //根据SheepType确定二级数据来源
            List<long> propId = sheepClothes[(int)sheepType];
            if (propId == null)
                return new List<long>();

            List<long> tmp = propId.FindAll(c => { 
                Debuger.Log("sheepFashion prop ID = " + c);
                var prop_info = PropHelper.Instance.GetPropInfoWithPropId((int)c);
                return (int)(long)prop_info["prop_type"] == fashionType;
            } );

            return tmp;
        }
        #endregion // Extra

    }

}
