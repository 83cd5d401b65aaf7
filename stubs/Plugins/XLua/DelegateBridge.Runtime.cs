// Replacement for xLua's runtime part of DelegateBridge: a Lua function held by registry reference, and its base.
using System;
using System.Linq;
using System.Reflection;

namespace XLua
{
    public abstract class DelegateBridgeBase
    {
        internal readonly LuaEnv luaEnv;
        internal readonly int luaReference;
        internal readonly int errorFuncRef;

        protected DelegateBridgeBase(int reference, LuaEnv env)
        {
            luaReference = reference;
            luaEnv = env;
            errorFuncRef = env.errorFuncRef;
        }
    }

    public partial class DelegateBridge : DelegateBridgeBase
    {
        static readonly MethodInfo[] imps = typeof(DelegateBridge).GetMethods().Where(m => m.Name.StartsWith("__Gen_Delegate_Imp")).ToArray();

        public DelegateBridge(int reference, LuaEnv env) : base(reference, env)
        {
        }

        // The generated __Gen_Delegate_ImpN whose parameters and return type are the delegate's, bound to this bridge; null if none was generated.
        internal Delegate GetDelegateByType(Type delegateType)
        {
            MethodInfo invoke = delegateType.GetMethod("Invoke");
            Type[] parameters = invoke.GetParameters().Select(p => p.ParameterType).ToArray();
            MethodInfo imp = imps.FirstOrDefault(m => m.ReturnType == invoke.ReturnType && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(parameters));
            return imp == null ? null : Delegate.CreateDelegate(delegateType, this, imp);
        }
    }
}
