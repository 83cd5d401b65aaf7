// The game's request-id table (absent from src): NetWorkManager.addlink fills it with message type name -> protocolId.
using System.Collections.Generic;

namespace Sky.Privirex
{
    public static class NetWorkLink
    {
        public static Dictionary<string, int> dic = new Dictionary<string, int>();

        public static int getReqProtocol(string typeName)
        {
            int id;
            if (!dic.TryGetValue(typeName, out id))
                Debuger.LogError("no protocolId registered for " + typeName);
            return id;
        }
    }
}
