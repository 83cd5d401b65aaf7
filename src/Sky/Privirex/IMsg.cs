/*
 * Base for a list item that stores its index and body through setMsgToView, which subclasses
 * override to draw them. Refresh replays the stored values, and onClickBtn passes the item to
 * Notify.
 */
using System;
using UnityEngine;
using XLua;

namespace Sky.Privirex
{
    [Hotfix]
    [LuaCallCSharp]
    public abstract class IMsg : MonoBehaviour {
        private int _index;
        public int index {
            get {
                return _index;
            }
            private set {
                _index = value;
            }
        }

        public Action<IMsg> Notify;

        protected object body;


        protected virtual void Awake()
        {
            
        }

        public virtual void Refresh() {
            setMsgToView(index, body);
        }

        public virtual void setMsgToView(int index,object body)
        {
            this.index = index;
            this.body = body;
        }

        /// <summary>
        /// Several values arrive as one object[] body.
        /// </summary>
        public virtual void setMsgToView(int index, params object[] bodys)
        {
            // The cast selects the single-object overload; without it, this call would resolve to
            // itself and recurse.
            setMsgToView(index, (object)bodys);
        }

        public void onClickBtn() {
            if (Notify != null) {
                Notify(this);
            }
        }
    }
}
