// Replacement for xLua's runtime part of DelegateBridge: a Lua function held by registry reference, its base, and delegates for the signatures no generated method has.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using LuaAPI = XLua.LuaDLL.Lua;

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
        static readonly MethodInfo call = typeof(DelegateBridge).GetMethod("Call", BindingFlags.NonPublic | BindingFlags.Instance);

        // The results the generated methods read through LuaAPI; the others they read with translator.GetObject.
        static readonly Dictionary<Type, Func<IntPtr, int, object>> readers = new Dictionary<Type, Func<IntPtr, int, object>>
        {
            { typeof(bool), (L, i) => LuaAPI.lua_toboolean(L, i) },
            { typeof(int), (L, i) => LuaAPI.xlua_tointeger(L, i) },
            { typeof(float), (L, i) => (float)LuaAPI.lua_tonumber(L, i) },
            { typeof(double), (L, i) => LuaAPI.lua_tonumber(L, i) },
            { typeof(string), (L, i) => LuaAPI.lua_tostring(L, i) },
            { typeof(byte[]), (L, i) => LuaAPI.lua_tobytes(L, i) },
        };

        static readonly ConditionalWeakTable<Delegate, DelegateBridge> built = new ConditionalWeakTable<Delegate, DelegateBridge>();

        public DelegateBridge(int reference, LuaEnv env) : base(reference, env)
        {
        }

        // The generated __Gen_Delegate_ImpN whose parameters and return type are the delegate's, bound to this bridge; where
        // none was generated, a delegate of that type passing its arguments to Call and taking back the return, ref and out values.
        internal Delegate GetDelegateByType(Type delegateType)
        {
            MethodInfo invoke = delegateType.GetMethod("Invoke");
            ParameterInfo[] ps = invoke.GetParameters();
            MethodInfo imp = imps.FirstOrDefault(m => m.ReturnType == invoke.ReturnType && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(ps.Select(p => p.ParameterType)));
            if (imp != null)
                return Delegate.CreateDelegate(delegateType, this, imp);
            ParameterExpression[] args = ps.Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            ParameterExpression[] back = args.Where(a => a.IsByRef).ToArray();
            int first = invoke.ReturnType == typeof(void) ? 0 : 1;
            Type[] results = (first == 1 ? new[] { invoke.ReturnType } : Type.EmptyTypes).Concat(back.Select(a => a.Type)).ToArray();
            ParameterExpression values = Expression.Variable(typeof(object[]));
            List<Expression> body = new List<Expression> { Expression.Assign(values, Expression.Call(Expression.Constant(this), call,
                Expression.NewArrayInit(typeof(object), args.Where((a, i) => !ps[i].IsOut).Select(a => Expression.Convert(a, typeof(object)))), Expression.Constant(results))) };
            body.AddRange(back.Select((a, i) => Expression.Assign(a, Expression.Convert(Expression.ArrayIndex(values, Expression.Constant(first + i)), a.Type))));
            if (first == 1)
                body.Add(Expression.Convert(Expression.ArrayIndex(values, Expression.Constant(0)), invoke.ReturnType));
            Delegate d = Expression.Lambda(delegateType, Expression.Block(invoke.ReturnType, new[] { values }, body), args).Compile();
            built.Add(d, this);
            return d;
        }

        // The bridge whose Lua function a delegate from GetDelegateByType calls; null for other delegates.
        internal static DelegateBridge Of(Delegate d)
        {
            DelegateBridge bridge;
            return d.Target as DelegateBridge ?? (built.TryGetValue(d, out bridge) ? bridge : null);
        }

        // As the generated methods do: pushes the arguments in order, calls the Lua function and reads its results as the given types.
        object[] Call(object[] args, Type[] results)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                foreach (object arg in args)
                    translator.PushAny(L, arg);
                if (LuaAPI.lua_pcall(L, args.Length, results.Length, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                object[] values = new object[results.Length];
                for (int i = 0; i < results.Length; i++)
                    values[i] = readers.ContainsKey(results[i]) ? readers[results[i]](L, errFunc + 1 + i) : translator.GetObject(L, errFunc + 1 + i, results[i]);
                LuaAPI.lua_settop(L, errFunc - 1);
                return values;
            }
        }
    }
}
