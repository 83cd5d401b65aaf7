/*
 * Each method here calls one Lua function, held by `luaReference`, as a typed C# method and
 * converts the reply to the declared C# return type. Every call runs under `luaEnv.luaEnvLock` and
 * follows the same stack sequence: push the error handler from `errorFuncRef`, push the function,
 * push the arguments in parameter order, then run `lua_pcall` with that handler. A nonzero status
 * is turned into a C# exception. On success the single result, if there is one, is read from the
 * slot just above the handler, and the stack is then cut back to its height before the call. The
 * methods share only the Lua state, the translator and the two references, so they can be called
 * in any order.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Passes `self` as the only argument and returns the Lua function's one result, converted
        /// by the translator to the declared class type and cast to it.
        /// </summary>
        public Sky.Privirex.Guide __Gen_Delegate_Imp327(object self)
        {
            // The lock is held from the first push until the result is converted, so no other
            // thread can push onto or pop from the shared Lua stack in the middle of this
            // sequence.
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                // `errFunc` is the stack index where the error handler now sits. For example, if
                // the stack held 4 values, the handler lands at 5, the function at 6 and `self` at
                // 7.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                // Pushes the Lua function that this bridge wraps, directly above the handler at
                // `errFunc + 1`.
                LuaAPI.lua_getref(L, luaReference);
                // `PushAny` picks the Lua representation from the runtime type of `self`, so
                // callers can pass any object.
                translator.PushAny(L, self);
                
                // The arguments are 1 value (`self`) and the results are 1, with `errFunc` as the
                // message handler. If the Lua function returns nothing, Lua pads the single result
                // with nil.
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // `errFunc - 1` is the stack height before this method pushed anything. In the
                // example above that is 4, so the error path can restore the stack before it
                // throws.
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // `lua_pcall` replaces the function and its arguments with the result, so the
                // result sits where the function was. In the example that is slot 6, which is
                // `errFunc + 1`.
                Sky.Privirex.Guide __gen_ret = (Sky.Privirex.Guide)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.Guide));
                // This pops both the result and the handler. Without it, every call would leave
                // two slots on the shared stack, and later calls would compute their indices from
                // a stack that keeps growing.
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Calls the Lua function with `self` and a float, and returns whatever object the function
        /// gives back as an `IEnumerator`.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp328(object self, float t)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // The float `t` is widened to a Lua number, which is a double, so no precision is
                // lost on the way in.
                LuaAPI.lua_pushnumber(L, t);
                
                var err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// The five arguments go to Lua in parameter order: `self`, `words`, `pos`, `time`,
        /// `bgType`. The result is converted to `IEnumerator`.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp329(object self, object words, UnityEngine.Vector3 pos, float time, int bgType)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, words);
                // A `Vector3` has its own push method on the translator, so it is not routed
                // through `PushAny`.
                translator.PushUnityEngineVector3(L, pos);
                LuaAPI.lua_pushnumber(L, time);
                // `bgType` is pushed as a Lua integer, while `time` on the line above is pushed as
                // a Lua number.
                LuaAPI.xlua_pushinteger(L, bgType);
                
                // The argument count of 5 must equal the number of values pushed after the
                // function. A mismatch would shift which stack values Lua treats as the function
                // and its arguments.
                var err = LuaAPI.lua_pcall(L, 5, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// The Lua function takes no arguments, so only the handler and the function are pushed.
        /// After the call, the result sits directly above the handler.
        /// </summary>
        public Sky.Privirex.SceneLoadManager __Gen_Delegate_Imp330()
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                // With 0 arguments, the function itself is at the top of the stack when
                // `lua_pcall` runs.
                var err = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.SceneLoadManager __gen_ret = (Sky.Privirex.SceneLoadManager)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.SceneLoadManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes `self`, `sceneName` and `callBack` through `PushAny` in that order and returns
        /// the reply as an `IEnumerator`.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp331(object self, object sceneName, object callBack)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, sceneName);
                translator.PushAny(L, callBack);
                
                // Three values were pushed after the function, so 3 arguments are passed and 1
                // result is requested.
                var err = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and converts its one result to the declared
        /// message class.
        /// </summary>
        public com.melretra.yangyang.protobuf.PlayerInfo __Gen_Delegate_Imp332()
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                var err = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                com.melretra.yangyang.protobuf.PlayerInfo __gen_ret = (com.melretra.yangyang.protobuf.PlayerInfo)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.PlayerInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and reads the result through the translator's
        /// typed `Get` overload instead of `GetObject` followed by a cast.
        /// </summary>
        public Sky.Privirex.UserStatus __Gen_Delegate_Imp333()
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                var err = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The out-parameter form of `Get` fills `__gen_ret` directly from slot `errFunc +
                // 1`, so no boxed object is produced and then unboxed by a cast.
                Sky.Privirex.UserStatus __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Sends one value of the declared type to the Lua function and expects nothing back.
        /// </summary>
        public void __Gen_Delegate_Imp334(Sky.Privirex.UserStatus value)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                // This uses the typed `Push` overload for the parameter's declared type rather
                // than `PushAny`, which would look at the runtime type.
                translator.Push(L, value);
                
                // Requesting 0 results means nothing is left above the handler after a successful
                // call.
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Because there is no result to remove, this pops only the handler, bringing the
                // stack back to `errFunc - 1`.
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        public com.melretra.yangyang.protobuf.RoomInfo __Gen_Delegate_Imp335()
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                var err = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                com.melretra.yangyang.protobuf.RoomInfo __gen_ret = (com.melretra.yangyang.protobuf.RoomInfo)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.RoomInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes a `long` and expects no result. Every value here is pushed with a direct `LuaAPI`
        /// call, so the translator is never fetched.
        /// </summary>
        public void __Gen_Delegate_Imp336(long value)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                // `lua_pushint64` keeps all 64 bits of `value`. Pushing it as a double would lose
                // precision above 2^53.
                LuaAPI.lua_pushint64(L, value);
                
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and converts its result to the declared
        /// response message class.
        /// </summary>
        public com.melretra.yangyang.protobuf.EnterTableResp __Gen_Delegate_Imp337()
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                var err = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                com.melretra.yangyang.protobuf.EnterTableResp __gen_ret = (com.melretra.yangyang.protobuf.EnterTableResp)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.EnterTableResp));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns the Lua result converted and cast to the declared generic
        /// `List` type.
        /// </summary>
        public System.Collections.Generic.List<com.melretra.yangyang.protobuf.GroundRock> __Gen_Delegate_Imp338()
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                var err = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The conversion target is the full closed generic type, so the translator works
                // toward that exact list type and not a list of some other element type.
                System.Collections.Generic.List<com.melretra.yangyang.protobuf.GroundRock> __gen_ret = (System.Collections.Generic.List<com.melretra.yangyang.protobuf.GroundRock>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<com.melretra.yangyang.protobuf.GroundRock>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and converts its one result to the declared
        /// class.
        /// </summary>
        public com.melretra.yangyang.protobuf.SettleRepotBDC __Gen_Delegate_Imp339()
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                var err = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                com.melretra.yangyang.protobuf.SettleRepotBDC __gen_ret = (com.melretra.yangyang.protobuf.SettleRepotBDC)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.SettleRepotBDC));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns the Lua result as the declared generic `List` type.
        /// </summary>
        public System.Collections.Generic.List<com.melretra.yangyang.protobuf.PlayerInGame> __Gen_Delegate_Imp340()
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                var err = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<com.melretra.yangyang.protobuf.PlayerInGame> __gen_ret = (System.Collections.Generic.List<com.melretra.yangyang.protobuf.PlayerInGame>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<com.melretra.yangyang.protobuf.PlayerInGame>));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes a 64-bit integer and an object, in that order, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp341(long team1, object enemy)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                // `team1` is pushed with full 64-bit precision, before `enemy`, to match the
                // parameter order.
                LuaAPI.lua_pushint64(L, team1);
                translator.PushAny(L, enemy);
                
                // 2 arguments and 0 results are passed. Afterwards only the handler remains above
                // the original stack height, and the next `lua_settop` removes it.
                var err = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Passes one object and returns the Lua result as a byte array.
        /// </summary>
        public byte[] __Gen_Delegate_Imp342(object inputByteArray)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, inputByteArray);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // `lua_tobytes` reads the value at `errFunc + 1` straight into a `byte[]`, so the
                // translator's object conversion is not involved.
                byte[] __gen_ret = LuaAPI.lua_tobytes(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes `self` and converts the Lua function's result to a protobuf-net
        /// `RuntimeTypeModel`.
        /// </summary>
        public ProtoBuf.Meta.RuntimeTypeModel __Gen_Delegate_Imp343(object self)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                ProtoBuf.Meta.RuntimeTypeModel __gen_ret = (ProtoBuf.Meta.RuntimeTypeModel)translator.GetObject(L, errFunc + 1, typeof(ProtoBuf.Meta.RuntimeTypeModel));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes `self` and converts the one result to the declared class.
        /// </summary>
        public Sky.Privirex.MSG_CommndBDC __Gen_Delegate_Imp344(object self)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.MSG_CommndBDC __gen_ret = (Sky.Privirex.MSG_CommndBDC)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.MSG_CommndBDC));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes `self` and returns the Lua result wrapped as an `Action` that takes two `Action`
        /// arguments.
        /// </summary>
        public System.Action<System.Action, System.Action> __Gen_Delegate_Imp345(object self)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // `GetDelegate` turns the value at `errFunc + 1` into a C# delegate of the
                // requested type, so C# code can invoke the returned Lua value directly.
                System.Action<System.Action, System.Action> __gen_ret = translator.GetDelegate<System.Action<System.Action, System.Action>>(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and converts its result to the declared class.
        /// </summary>
        public Sky.Privirex.NetWorkManager __Gen_Delegate_Imp346()
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                var err = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.NetWorkManager __gen_ret = (Sky.Privirex.NetWorkManager)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.NetWorkManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Four arguments go to Lua in parameter order: `self`, `data`, `length` as an integer and
        /// `isDes` as a boolean. The result is converted to the declared message class.
        /// </summary>
        public com.melretra.yangyang.protobuf.NotifyProtocol __Gen_Delegate_Imp347(object self, object data, int length, bool isDes)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, data);
                LuaAPI.xlua_pushinteger(L, length);
                // A C# `bool` becomes a Lua boolean, so the Lua side sees `true` or `false` and
                // not a number.
                LuaAPI.lua_pushboolean(L, isDes);
                
                var err = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                com.melretra.yangyang.protobuf.NotifyProtocol __gen_ret = (com.melretra.yangyang.protobuf.NotifyProtocol)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.NotifyProtocol));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes `self`, `msg` and `isDes`, in that order, and returns the Lua result as a
        /// `Stream`.
        /// </summary>
        public System.IO.Stream __Gen_Delegate_Imp348(object self, object msg, bool isDes)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, msg);
                LuaAPI.lua_pushboolean(L, isDes);
                
                var err = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.IO.Stream __gen_ret = (System.IO.Stream)translator.GetObject(L, errFunc + 1, typeof(System.IO.Stream));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes `self`, then `protocolId`, then each element of `values` as its own argument, so
        /// the Lua function receives a flat argument list. `values` must be non-null, because its
        /// `Length` is read.
        /// </summary>
        public object __Gen_Delegate_Imp349(object self, int protocolId, object[] values)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, protocolId);
                // Each element is pushed separately and in array order. An empty array adds
                // nothing, so the function then gets just the two leading arguments.
                for (int __gen_i = 0; __gen_i < values.Length; __gen_i++)
                {
                    translator.PushAny(L, values[__gen_i]);
                }
                
                // The argument count is the two fixed arguments plus one per element. For example,
                // three values give 2 + 3 = 5 arguments, matching the five values pushed after the
                // function.
                var err = LuaAPI.lua_pcall(L, 2 + values.Length, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The requested type is `object`, so the result comes back in whatever C# form the
                // translator picks for it, with no narrowing cast.
                object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and converts its result to the declared handler
        /// class.
        /// </summary>
        public Sky.Privirex.ChatHandler __Gen_Delegate_Imp350()
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                var err = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.ChatHandler __gen_ret = (Sky.Privirex.ChatHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ChatHandler));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes `self` and a boolean, and returns the Lua result converted and cast to a Unity
        /// `GameObject`.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp351(object self, bool bSend)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.lua_pushboolean(L, bSend);
                
                var err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes `self`, `text` and the boolean `Beme`, in that order, and converts the result to
        /// the declared item class.
        /// </summary>
        public Sky.Privirex.WordsItemInfo __Gen_Delegate_Imp352(object self, object text, bool Beme)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, text);
                LuaAPI.lua_pushboolean(L, Beme);
                
                var err = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.WordsItemInfo __gen_ret = (Sky.Privirex.WordsItemInfo)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.WordsItemInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes three objects through `PushAny`, with `self` first, and converts the result to
        /// the same item class as the methods just above and below.
        /// </summary>
        public Sky.Privirex.WordsItemInfo __Gen_Delegate_Imp353(object self, object text, object chatBdc)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, text);
                translator.PushAny(L, chatBdc);
                
                var err = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.WordsItemInfo __gen_ret = (Sky.Privirex.WordsItemInfo)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.WordsItemInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes `self` and a 64-bit `userId`, and converts the result to the declared item class.
        /// </summary>
        public Sky.Privirex.WordsItemInfo __Gen_Delegate_Imp354(object self, long userId)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // `lua_pushint64` keeps identifiers above 2^53 exact, which a Lua double could
                // not.
                LuaAPI.lua_pushint64(L, userId);
                
                var err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.WordsItemInfo __gen_ret = (Sky.Privirex.WordsItemInfo)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.WordsItemInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
        /// <summary>
        /// Passes `self` and `chatRecodes`, and returns the Lua result as an array of `long`.
        /// </summary>
        public long[] __Gen_Delegate_Imp355(object self, object chatRecodes)
        {
            lock (luaEnv.luaEnvLock) {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, chatRecodes);
                
                var err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The translator is asked for `long[]` directly, so how a Lua value becomes this
                // array is decided by the translator's conversion for that type.
                long[] __gen_ret = (long[])translator.GetObject(L, errFunc + 1, typeof(long[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
                
            }
        }
        
    }
}
