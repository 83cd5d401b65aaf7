// The game's base of the push reader (absent from src): read runs the handlers MSG_CommndManager holds for the message's id, then push.
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public abstract class Msg_Manager
    {
        public abstract bool push(NotifyProtocol msg);

        /// <summary>
        /// True when a handler or push took the message, so it is not also given to a request's callback.
        /// </summary>
        public bool read(NotifyProtocol msg)
        {
            bool handled = false;
            MSG_CommndManager.PushFun fun;
            if (MSG_CommndManager.getInstance().commndfun.TryGetValue(msg.protocolId, out fun) && fun != null)
            {
                foreach (MSG_CommndManager.PushFun f in fun.GetInvocationList())
                    handled |= f(msg);
            }
            return push(msg) | handled;
        }
    }
}
