/*
 * Empty abstract base with a protected constructor, exposed to xLua for hotfix and Lua calls.
 */
using System.Security.Cryptography;

using XLua;

namespace Sky.Privirex
{
    [Hotfix]
    [LuaCallCSharp]
    public abstract class ICtrl
    {
        protected ICtrl()
        {
        }
    }
}
