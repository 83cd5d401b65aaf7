/*
 * Keeps the player's quick-chat phrases. It groups shop tab 7 entries by the name of their prop,
 * sends a chat request for a chosen phrase, and relays the server's reply and command 609
 * broadcasts to listeners. It also holds the equipped phrases with their screen positions, which
 * are loaded from PlayerPrefsManager as JSON, seeded from the "Phrase.init" setting when nothing
 * parses, and saved back after each change. Phrase names are the shared key: Dic_PhraseName2Item
 * maps them to shop entries and Dic_config to equipped entries. The constructor builds both, so
 * shop and prop data must be loaded before Instance is first touched.
 */
using System.Collections.Generic;
using UnityEngine;
using com.melretra.server.yangyang.client;
namespace Sky.Privirex {

    public class PhraseMgr : IMgr {

        /// <summary>
        /// Created by the static initializer, so the constructor's calls into ShopMgr, PropManager
        /// and SysConfigHelper run on first access to PhraseMgr.
        /// </summary>
        public static readonly PhraseMgr Instance = new PhraseMgr();

        /// <summary>
        /// Raw shop entries; each is cast to Dictionary&lt;string, object&gt;, and its "prop_id"
        /// and "id" are read as boxed long values.
        /// </summary>
        public List<object> phraseList          { get; private set; }
        /// <summary>
        /// key: phraseName value：phraseItem
        /// </summary>
        public Dictionary<string, PhraseItem> Dic_PhraseName2Item { get; private set; }

        /// <summary>
        /// key: phraseName value：phraseItemInfo
        /// </summary>
        public Dictionary<string, PhraseItemInfo> Dic_config { get; private set; }

        /// <summary>
        /// Equipped phrases in the shape written to PlayerPrefs; Dic_config holds the same
        /// PhraseItemInfo objects, so edits made through either are saved together.
        /// </summary>
        public PhraseConfig phraseConfig { get; private set; }

        private string ConfigKey = "PhraseConfig";
        public int equipLimit { get; private set; }

        /// <summary>
        /// JsonUtility needs the Serializable attribute to read and write this class and its list.
        /// </summary>
        [System.Serializable]
        public class PhraseConfig {
            public List<PhraseItemInfo> phrases;
        }

        [System.Serializable]
        public class PhraseItemInfo {
            public string phraseName;
            public float pos_x;
            public float pos_y;
        }

        /// <summary>
        /// Registers the handler for command 609 first, then builds the shop lookup and loads the
        /// saved configuration.
        /// </summary>
        PhraseMgr() {
            MSG_CommndManager.getInstance().registerCommndType(609, typeof(com.melretra.yangyang.protobuf.SendChatMsgBDC), OppTalkBDC);
            equipLimit = 10;
            InitPhraseList();
            InitConfig();
        }
        #region  phrase
        private void InitPhraseList() {
            phraseList = ShopMgr.Instance.GetShopContentWithTabId(7);
            CacheDic_PhraseName2PhraseItem();
        }
        /// <summary>
        /// Rebuilds the name lookup in place, so references already held to the dictionary stay
        /// valid. Props sharing a name merge into one PhraseItem; e.g. a permanent and a timed prop
        /// both named "Hi" give one item with both shop slots filled. A prop_id missing from
        /// PropsDic throws KeyNotFoundException.
        /// </summary>
        void CacheDic_PhraseName2PhraseItem() {
            if (Dic_PhraseName2Item == null) {
                Dic_PhraseName2Item = new Dictionary<string, PhraseItem>();
            }

            Dic_PhraseName2Item.Clear();
            for (int i = 0, max = phraseList.Count; i < max; i++) {
                var shopItem = phraseList[i] as Dictionary<string, object>;
                long propId = (long)shopItem["prop_id"];
                PropInv prop = PropManager.Instance.PropsDic[propId];
                var phraseName = prop.Name;
                if (Dic_PhraseName2Item.ContainsKey(phraseName)) {
                    var phraseItem = Dic_PhraseName2Item[phraseName];
                    phraseItem.addShopItem(shopItem);
                }
                else {
                    var phraseItem = new PhraseItem();
                    phraseItem.name = phraseName;
                    phraseItem.addShopItem(shopItem);
                    Dic_PhraseName2Item.Add(phraseName, phraseItem);
                }
            }
        }

        public class PhraseItem {
            public int id;
            public string name;
            public Dictionary<string, object> shop_limit;
            public Dictionary<string, object> shop_forever;

            /// <summary>
            /// Sorts the entry by whether its prop has an expireSec attribute: with it the entry
            /// becomes shop_limit, otherwise shop_forever, and a second entry of the same kind
            /// replaces the first. id and name are overwritten by each added entry, so they reflect
            /// the last one.
            /// </summary>
            public void addShopItem(Dictionary<string, object> shopItem) {
                long propId = (long)shopItem["prop_id"];
                PropInv prop = PropManager.Instance.PropsDic[propId];
                name = prop.Name;
                id = (int)(long)shopItem["id"];

                if (prop != null) {
                    if (prop.AttriDic.ContainsKey(PropInv.AttriEnum.expireSec))
                        shop_limit = shopItem;
                    else
                        shop_forever = shopItem;
                }

            }
        }

        /// <summary>
        /// Throws KeyNotFoundException when content is not a known phrase name.
        /// </summary>
        public void TalkReq(string content) {
            var talkReq = new com.melretra.yangyang.protobuf.SendChatMsgReq();
            talkReq.target = 2;

            var shop_fr = Dic_PhraseName2Item[content].shop_forever;
            var shop_lm = Dic_PhraseName2Item[content].shop_limit;

            long prop_fr_id = shop_fr == null ? -1 : (long)shop_fr["prop_id"];
            long prop_lm_id = shop_lm == null ? -1 : (long)shop_lm["prop_id"];

            // When one slot is missing, its id is -1 and the other id is used; e.g. forever -1 and
            // limit 42 gives 42. When both slots are present, CheckExpire on the permanent prop
            // decides, and true picks the timed prop.
            long prop_id = -1;
            if (prop_fr_id == -1 || prop_lm_id == -1)
                prop_id = prop_fr_id <= -1 ? prop_lm_id : prop_fr_id;
            else {
                prop_id = PropManager.Instance.CheckExpire(prop_fr_id) ? prop_lm_id : prop_fr_id;
            }

            // Neither slot has a shop entry, so nothing is sent.
            if (prop_id < 0)
                return;

            talkReq.propId = (int)prop_id;

            NetWorkManager.GetInstance().SendMessage(talkReq, TalkResp);
        }

        /// <summary>
        /// Listeners get the raw notify whatever its result, so they must check result themselves.
        /// </summary>
        private bool TalkResp(object notify) {
            com.melretra.yangyang.protobuf.NotifyProtocol notifyProtocol = notify as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS) {
            }

            DispachNotify(IMgr.MgrNotify.PhraseMgr_talk, notify);
            return true;
        }

        /// <summary>
        /// Handler for command 609, registered in the constructor; forwards to PhraseMgr_oppTalkBDC
        /// listeners regardless of result.
        /// </summary>
        private bool OppTalkBDC(com.melretra.yangyang.protobuf.NotifyProtocol notify) {
            Debug.Log("OppTalkBDC");
            if (notify.result == ProtocolConsts_Fields.SUCCESS) {
            }

            DispachNotify(IMgr.MgrNotify.PhraseMgr_oppTalkBDC, notify);
            return true;
        }
        #endregion

        #region phraseMgr的config 相关

        /// <summary>
        /// Runs only while phraseConfig is unset. A stored config is used as is. When
        /// deserialization yields null, each comma-separated prop id in "Phrase.init" becomes an
        /// entry named after its prop at position 0,0, and a non-numeric id makes int.Parse throw.
        /// The seeded list is not saved here; it is written on the next save.
        /// </summary>
        private void InitConfig() {
            if (phraseConfig == null) {
                string jsonConfig = PlayerPrefsManager.getVal(ConfigKey, string.Empty);
                phraseConfig = JsonUtility.FromJson<PhraseConfig>(jsonConfig);

                if (phraseConfig == null) {
                    phraseConfig = new PhraseConfig();
                    phraseConfig.phrases = new List<PhraseItemInfo>();

                    var initItems = SysConfigHelper.Instance.getValue("Phrase.init");
                    var propIds = initItems.Split(',');
                    for (int i = 0, max = propIds.Length; i < max; i++) {
                        var propId = int.Parse(propIds[i]);
                        var phraseName = PropManager.Instance.PropsDic[propId].Name;
                        var phraseInfo = new PhraseItemInfo {
                            phraseName = phraseName,
                        };
                        phraseConfig.phrases.Add(phraseInfo);
                    }
                }

                // JSON that parses but lacks a phrases array leaves the list null, which the later
                // loops would dereference.
                if (phraseConfig.phrases == null) {
                    phraseConfig.phrases = new List<PhraseItemInfo>();
                }

                CacheDic_Config();
            }
        }

        /// <summary>
        /// Duplicate names in the stored list collapse to the last entry here, while
        /// phraseConfig.phrases keeps every copy.
        /// </summary>
        private void CacheDic_Config() {
            if (Dic_config == null) {
                Dic_config = new Dictionary<string, PhraseItemInfo>();
            }
            Dic_config.Clear();
            for (int i = 0, max = phraseConfig.phrases.Count; i < max; i++) {
                var config = phraseConfig.phrases[i];
                if (Dic_config.ContainsKey(config.phraseName))
                    Dic_config[config.phraseName] = config;
                else
                    Dic_config.Add(config.phraseName, config);
            }
        }

        /// <summary>
        /// For each equipped phrase, CheckExpire is called on each of its shop prop ids. The phrase
        /// is unequipped when every such call returns true, or when it has no shop entries. The
        /// name must exist in Dic_PhraseName2Item or the lookup throws. Saves even when nothing
        /// changed.
        /// </summary>
        public void CheckConfigExpire() {
            for (int i = 0; i < phraseConfig.phrases.Count; i++) {
                var phraseName = phraseConfig.phrases[i].phraseName;
                var phraseItem = Dic_PhraseName2Item[phraseName];
                var shop_lm = phraseItem.shop_limit;
                var shop_fr = phraseItem.shop_forever;
                var prop_fr_id = shop_lm == null ? -1 : (long)shop_lm["prop_id"];
                var prop_lm_id = shop_fr == null ? -1 : (long)shop_fr["prop_id"];

                bool isExpiredLimit = prop_fr_id < 0 ? false : !PropManager.Instance.CheckExpire(prop_fr_id);
                bool isExpiredForever = prop_lm_id < 0 ? false : !PropManager.Instance.CheckExpire(prop_lm_id);

                if (!isExpiredForever && !isExpiredLimit) {
                    // Decrementing i after removal makes the next pass read the element that
                    // shifted into this slot.
                    phraseConfig.phrases.RemoveAt(i--);
                    Dic_config.Remove(phraseName);
                }
            }
            SavePhraseConfig();
        }

        /// <summary>
        /// Writes the whole configuration under ConfigKey; every method that changes phraseConfig
        /// calls this afterwards.
        /// </summary>
        public void SavePhraseConfig() {
            string json = JsonUtility.ToJson(phraseConfig);
            PlayerPrefsManager.setVal(ConfigKey, json);
        }

        /// <summary>
        /// 修改短语位置。
        /// </summary>
        public void ModifyPhrasePos(string phraseName, Vector2 pos) {
            // Unknown names are ignored silently, and no notification is sent for a move.
            if (Dic_config == null || !Dic_config.ContainsKey(phraseName) || Dic_config[phraseName] == null)
                return;
            var item = Dic_config[phraseName];
            item.pos_x = pos.x;
            item.pos_y = pos.y;

            SavePhraseConfig();
        }

        /// <summary>
        /// 装备快闪短语
        /// </summary>
        public void EquipPhrase(string phraseName, Vector2 pos) {
            //如果已经装上了该短语，直接修改位置
            if (Dic_config.ContainsKey(phraseName)) {
                // An already equipped phrase only moves; no equip notification is sent.
                ModifyPhrasePos(phraseName, pos);
                return;
            }

            if (phraseConfig == null)
                phraseConfig = new PhraseConfig();

            if (phraseConfig.phrases == null)
                phraseConfig.phrases = new List<PhraseItemInfo>();

            PhraseItemInfo phraseInfo;

            //全新的短语
            phraseInfo = new PhraseItemInfo {
                phraseName = phraseName,
                pos_x = pos.x,
                pos_y = pos.y
            };
            phraseConfig.phrases.Add(phraseInfo);
            //在config的字典里也要更新
            if (Dic_config.ContainsKey(phraseName))
                Dic_config[phraseName] = phraseInfo;
            else
                Dic_config.Add(phraseName, phraseInfo);

            SavePhraseConfig();
            // Listeners receive an object array holding true and the phrase name.
            DispachNotify(IMgr.MgrNotify.PhraseMgr_equip, new object[] { true, phraseName });
        }

        /// <summary>
        /// 卸下快闪短语
        /// </summary>
        public void unEquipPhrase(params string[] phraseName) {
            // With nothing equipped, the call returns before saving or notifying.
            if (phraseConfig == null || phraseConfig.phrases == null || phraseConfig.phrases.Count == 0)
                return;


            for (int i = 0, max = phraseName.Length; i < max; i++) {
                // Only the first entry with each name is removed. Names that are not equipped are
                // skipped, yet the save and notification still happen.
                int index = phraseConfig.phrases.FindIndex(c => c.phraseName == phraseName[i]);
                if (index < 0)
                    continue;

                phraseConfig.phrases.RemoveAt(index);
                Dic_config.Remove(phraseName[i]);
            }

            SavePhraseConfig();
            // The payload carries the full argument array, including names that were not equipped.
            DispachNotify(IMgr.MgrNotify.PhraseMgr_unEquip, new object[] { true, phraseName });
        }

        #endregion
    }
}
