/*
 * Each method here lets C# code call one Lua function and get its result back, through this
 * bridge's luaReference and errorFuncRef. Every method takes luaEnv.luaEnvLock and follows the
 * same steps on the shared state luaEnv.rawL. It pushes the error handler, then the function, then
 * the arguments in signature order. It runs lua_pcall, throws through
 * luaEnv.ThrowExceptionFromError if the call fails, reads any results from errFunc + 1 upward, and
 * calls lua_settop to put the stack back where it was. The methods differ only in the argument
 * types they push, the number of results they ask for, and how those results are converted back to
 * C# values.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with self and name and converts its single result to
        /// NotifyProtocol. Worked stack trace: if the stack holds 4 slots on entry, the handler
        /// goes to slot 5 (errFunc = 5), the function to 6, self to 7 and name to 8. lua_pcall with
        /// 2 arguments and 1 result replaces slots 6 to 8 with the result at slot 6, which is
        /// errFunc + 1, and lua_settop(L, 4) then drops both the handler and the result.
        /// </summary>
        public com.melretra.yangyang.protobuf.NotifyProtocol __Gen_Delegate_Imp91(object self, object name)
        {
            // rawL is one Lua state shared by every bridge of this environment, so all push, call
            // and pop steps must happen under the same lock. A C# lock is re-entrant, so Lua code
            // that calls back into C# on the same thread does not deadlock here.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    // The handler must sit below the function and its arguments so that lua_pcall can
			    // reference it by its absolute index. Its index, errFunc, is also the fixed point
			    // from which every result slot and the final stack reset are computed.
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    // Pushes the Lua function held by this bridge's registry reference. lua_pcall
			    // expects this function directly below its arguments.
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
			    translator.PushAny(L, name);
                
                
			    // The argument count (2) must match the number of values pushed after the
			    // function. Asking for exactly 1 result means Lua pads a missing return value with
			    // nil or drops any extra ones, so the result always lands at errFunc + 1.
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
			    // A non-zero status means the Lua function raised an error, and the handler's
			    // output is on the stack. The throw is passed errFunc - 1, the same level that the
			    // success path restores with lua_settop. The throw leaves the method, so the
			    // conversion and return below are skipped, and the lock statement still releases
			    // the lock.
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    // The result must be converted before lua_settop removes it from the stack,
			    // because afterwards slot errFunc + 1 no longer holds it.
			    com.melretra.yangyang.protobuf.NotifyProtocol __gen_ret = (com.melretra.yangyang.protobuf.NotifyProtocol)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.NotifyProtocol));
			    // Restoring the stack to one below the handler leaves it exactly as it was on
			    // entry. Without this step, every call would leave the handler and its results
			    // behind and grow the stack.
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with self, recFun and then each element of values as its own
        /// argument. Lua therefore receives a variable number of arguments, not one table. values
        /// must be non-null because its Length is read.
        /// </summary>
        public void __Gen_Delegate_Imp92(object self, object recFun, int[] values)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
			    translator.PushAny(L, recFun);
                
			    // The elements are pushed in array order, so values[0] becomes Lua argument 3. An
			    // empty array adds no arguments.
			    for (int __gen_i = 0; __gen_i < values.Length; __gen_i++)
			    {
				    LuaAPI.xlua_pushinteger(L, values[__gen_i]);
			    }
                
			    // The argument count is the two fixed arguments plus one per element, so a
			    // three-element array calls the function with 5 arguments. Zero results are
			    // requested, so nothing is read back before the reset.
			    int __gen_error = LuaAPI.lua_pcall(L, 2 + values.Length, 0, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Works like the int[] variant above, but pushes each Vector2 element through the
        /// translator's dedicated Vector2 push instead of as an integer.
        /// </summary>
        public void __Gen_Delegate_Imp93(object self, object recFun, UnityEngine.Vector2[] values)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
			    translator.PushAny(L, recFun);
                
			    for (int __gen_i = 0; __gen_i < values.Length; __gen_i++)
			    {
				    // Each vector becomes its own Lua argument after self and recFun.
				    translator.PushUnityEngineVector2(L, values[__gen_i]);
			    }
                
			    int __gen_error = LuaAPI.lua_pcall(L, 2 + values.Length, 0, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Has the same variadic layout as the Vector2 variant above, with holeNum pushed as an
        /// integer between self and recFun.
        /// </summary>
        public void __Gen_Delegate_Imp94(object self, int holeNum, object recFun, UnityEngine.Vector2[] values)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
			    LuaAPI.xlua_pushinteger(L, holeNum);
			    translator.PushAny(L, recFun);
                
			    for (int __gen_i = 0; __gen_i < values.Length; __gen_i++)
			    {
				    translator.PushUnityEngineVector2(L, values[__gen_i]);
			    }
                
			    // The three fixed arguments come before the vectors. For example, two vectors make
			    // a call with 5 arguments, and an empty array makes one with 3.
			    int __gen_error = LuaAPI.lua_pcall(L, 3 + values.Length, 0, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with self only and converts its one result to a
        /// Dictionary&lt;long, PropInv&gt;.
        /// </summary>
        public System.Collections.Generic.Dictionary<long, Sky.Privirex.PropInv> __Gen_Delegate_Imp95(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
                
                
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    System.Collections.Generic.Dictionary<long, Sky.Privirex.PropInv> __gen_ret = (System.Collections.Generic.Dictionary<long, Sky.Privirex.PropInv>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<long, Sky.Privirex.PropInv>));
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Emulates a ref parameter. The current pi is pushed as an argument, and the function's
        /// single return value is written back into pi.
        /// </summary>
        public void __Gen_Delegate_Imp96(object self, ref Sky.Privirex.PropInv pi, object prop)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
			    // pi is pushed with the typed Push rather than PushAny, so the value goes to Lua
			    // with its static PropInv type.
			    translator.Push(L, pi);
			    translator.PushAny(L, prop);
                
                
			    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // Unlike the other methods, the value at errFunc + 1 is assigned to the caller's
                // ref variable instead of being returned. This makes the Lua function's return
                // value the new pi.
                pi = (Sky.Privirex.PropInv)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropInv));
			    LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with self and a 64-bit propId and returns its result as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp97(object self, long propId)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
			    // A long is pushed with lua_pushint64, not the integer push used for int
			    // parameters, so a value outside the 32-bit range reaches Lua unchanged.
			    LuaAPI.lua_pushint64(L, propId);
                
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    // lua_toboolean follows Lua truthiness: nil and false give false, and any other
			    // value, including 0, gives true. A Lua function that returns nothing therefore
			    // yields false here.
			    bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes five scalar arguments after self, using the integer push for the four ints and
        /// lua_pushint64 for userId, and returns the single result as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp98(object self, int lineId, int objectId, int posX, int propType, long userId)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
			    LuaAPI.xlua_pushinteger(L, lineId);
			    LuaAPI.xlua_pushinteger(L, objectId);
			    LuaAPI.xlua_pushinteger(L, posX);
			    LuaAPI.xlua_pushinteger(L, propType);
			    LuaAPI.lua_pushint64(L, userId);
                
			    // Six arguments in total: self, four ints and the long. This count must change
			    // whenever a parameter is added or removed.
			    int __gen_error = LuaAPI.lua_pcall(L, 6, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Has no self argument, so the Lua function receives userid, lineId, PosX and
        /// temp_parentObj as its arguments 1 to 4. The result is read back as a Vector3.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp99(long userid, int lineId, int PosX, object temp_parentObj)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    // The long comes first here and is pushed with the 64-bit push, before the two
			    // ints.
			    LuaAPI.lua_pushint64(L, userid);
			    LuaAPI.xlua_pushinteger(L, lineId);
			    LuaAPI.xlua_pushinteger(L, PosX);
			    translator.PushAny(L, temp_parentObj);
                
			    int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // The Vector3 is read through an out overload of Get instead of GetObject and a
                // cast, so the value comes back as a struct.
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with six mixed arguments and reads no result. The bool, ints and
        /// long each use their own primitive push, while addScore is pushed with PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp100(object self, int sheepId, long userId, bool isSuccess, object addScore, int slotId)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
			    LuaAPI.xlua_pushinteger(L, sheepId);
			    LuaAPI.lua_pushint64(L, userId);
			    // A C# bool becomes a Lua boolean, so a Lua-side truth test on it sees exactly
			    // isSuccess.
			    LuaAPI.lua_pushboolean(L, isSuccess);
			    translator.PushAny(L, addScore);
			    LuaAPI.xlua_pushinteger(L, slotId);
                
			    int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes self and a Vector3 to the Lua function and discards any return value, because 0
        /// results are requested.
        /// </summary>
        public void __Gen_Delegate_Imp101(object self, UnityEngine.Vector3 Tpos)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
			    translator.PushUnityEngineVector3(L, Tpos);
                
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes the same arguments as the Vector3 method above, but asks for one result and
        /// converts it to an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp102(object self, UnityEngine.Vector3 Tpos)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
			    translator.PushUnityEngineVector3(L, Tpos);
                
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    // The result is converted through GetObject with typeof(IEnumerator), and the cast
			    // expects the converted object to implement that interface.
			    System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and an int direction, and reads the single result back as a Vector3 through
        /// the out overload of Get.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp103(object self, int direction)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
			    LuaAPI.xlua_pushinteger(L, direction);
                
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments, so it sits directly on top of the handler. Its
        /// one result is converted to PropObjectManager.
        /// </summary>
        public Sky.Privirex.PropObjectManager __Gen_Delegate_Imp104()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
                
                
			    // Zero arguments: the function at errFunc + 1 is replaced by its result in that
			    // same slot.
			    int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    Sky.Privirex.PropObjectManager __gen_ret = (Sky.Privirex.PropObjectManager)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropObjectManager));
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and converts the one result to a Dictionary keyed by PropType whose values
        /// are ReceiveUsePropBDCFun delegates.
        /// </summary>
        public System.Collections.Generic.Dictionary<yangyang.Type.PropType, Sky.Privirex.PropObjectManager.ReceiveUsePropBDCFun> __Gen_Delegate_Imp105(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
                
                
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    System.Collections.Generic.Dictionary<yangyang.Type.PropType, Sky.Privirex.PropObjectManager.ReceiveUsePropBDCFun> __gen_ret = (System.Collections.Generic.Dictionary<yangyang.Type.PropType, Sky.Privirex.PropObjectManager.ReceiveUsePropBDCFun>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<yangyang.Type.PropType, Sky.Privirex.PropObjectManager.ReceiveUsePropBDCFun>));
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and converts the one result to a Dictionary&lt;int, PropObject&gt;.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Sky.Privirex.PropObject> __Gen_Delegate_Imp106(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
                
                
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    System.Collections.Generic.Dictionary<int, Sky.Privirex.PropObject> __gen_ret = (System.Collections.Generic.Dictionary<int, Sky.Privirex.PropObject>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, Sky.Privirex.PropObject>));
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self, propId, userId and sheepid and requests no result. userId goes through the
        /// 64-bit push, while propId and sheepid use the integer push.
        /// </summary>
        public void __Gen_Delegate_Imp107(object self, int propId, long userId, int sheepid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
			    LuaAPI.xlua_pushinteger(L, propId);
			    LuaAPI.lua_pushint64(L, userId);
			    LuaAPI.xlua_pushinteger(L, sheepid);
                
			    int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes self and an int id and converts the one result to PropObject.
        /// </summary>
        public Sky.Privirex.PropObject __Gen_Delegate_Imp108(object self, int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
			    LuaAPI.xlua_pushinteger(L, id);
                
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    Sky.Privirex.PropObject __gen_ret = (Sky.Privirex.PropObject)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropObject));
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self, a PropType and fun, and returns the single result as a bool using Lua
        /// truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp109(object self, yangyang.Type.PropType type, object fun)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
			    // The PropType value uses the typed Push rather than PushAny, so it is pushed with
			    // its declared type.
			    translator.Push(L, type);
			    translator.PushAny(L, fun);
                
			    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and converts its one result to replay.
        /// </summary>
        public Sky.Privirex.replay __Gen_Delegate_Imp110()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
                
                
			    int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    Sky.Privirex.replay __gen_ret = (Sky.Privirex.replay)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.replay));
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and converts its one result to sheepBase.
        /// </summary>
        public Sky.Privirex.sheepBase __Gen_Delegate_Imp111()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
                
                
			    int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    Sky.Privirex.sheepBase __gen_ret = (Sky.Privirex.sheepBase)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheepBase));
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and an int sheepType and converts the one result to sheepInfo.
        /// </summary>
        public Sky.Privirex.sheepInfo __Gen_Delegate_Imp112(object self, int sheepType)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, self);
			    LuaAPI.xlua_pushinteger(L, sheepType);
                
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    Sky.Privirex.sheepInfo __gen_ret = (Sky.Privirex.sheepInfo)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheepInfo));
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Has no self argument: listSheep is the only argument. The single result is returned as a
        /// float.
        /// </summary>
        public float __Gen_Delegate_Imp113(object listSheep)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, listSheep);
                
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    // lua_tonumber returns a double, which is narrowed to float here, so precision
			    // beyond float is lost. A result that is not a number and cannot be converted to
			    // one reads as 0.
			    float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes listSheep and a sheepOwner value, and converts the one result to a
        /// List&lt;int&gt;.
        /// </summary>
        public System.Collections.Generic.List<int> __Gen_Delegate_Imp114(object listSheep, Sky.Privirex.sheepOwner owner)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, listSheep);
			    // owner uses the typed Push, while listSheep, declared as object, uses PushAny.
			    translator.Push(L, owner);
                
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    System.Collections.Generic.List<int> __gen_ret = (System.Collections.Generic.List<int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<int>));
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Like the List&lt;int&gt; method above, except that the first argument is an int
        /// listSheepId pushed as an integer. The result is converted to sheep.
        /// </summary>
        public Sky.Privirex.sheep __Gen_Delegate_Imp115(int listSheepId, Sky.Privirex.sheepOwner owner)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    LuaAPI.xlua_pushinteger(L, listSheepId);
			    translator.Push(L, owner);
                
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    Sky.Privirex.sheep __gen_ret = (Sky.Privirex.sheep)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheep));
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes the same arguments as the List&lt;int&gt; method above, but converts the result to
        /// sheep.
        /// </summary>
        public Sky.Privirex.sheep __Gen_Delegate_Imp116(object listSheep, Sky.Privirex.sheepOwner owner)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, listSheep);
			    translator.Push(L, owner);
                
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    Sky.Privirex.sheep __gen_ret = (Sky.Privirex.sheep)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheep));
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes temp as the only argument and converts the one result to a List&lt;sheep&gt;.
        /// </summary>
        public System.Collections.Generic.List<Sky.Privirex.sheep> __Gen_Delegate_Imp117(object temp)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, temp);
                
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    System.Collections.Generic.List<Sky.Privirex.sheep> __gen_ret = (System.Collections.Generic.List<Sky.Privirex.sheep>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sky.Privirex.sheep>));
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
        /// <summary>
        /// Emulates two out parameters by asking Lua for three results. The Lua function's first
        /// return value becomes the bool result, and the next two fill listOutLeft and
        /// listOutRight.
        /// </summary>
        public bool __Gen_Delegate_Imp118(object sheep, object listSheep, out System.Collections.Generic.List<Sky.Privirex.sheep> listOutLeft, out System.Collections.Generic.List<Sky.Privirex.sheep> listOutRight)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    var translator = luaEnv.translator;
			    LuaAPI.lua_getref(L, luaReference);
			    translator.PushAny(L, sheep);
			    translator.PushAny(L, listSheep);
                
			    // Requesting 3 results puts them at errFunc + 1, + 2 and + 3 in return order. If
			    // the Lua function returns fewer, Lua pads the missing ones with nil.
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 3, errFunc);
			    if(__gen_error != 0) 
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
                
			    // The second and third Lua return values map to listOutLeft and listOutRight. Both
			    // out parameters are assigned only after a successful call, because a failed call
			    // throws before reaching this point.
			    listOutLeft = (System.Collections.Generic.List<Sky.Privirex.sheep>)translator.GetObject(L, errFunc + 2, typeof(System.Collections.Generic.List<Sky.Privirex.sheep>));
			    listOutRight = (System.Collections.Generic.List<Sky.Privirex.sheep>)translator.GetObject(L, errFunc + 3, typeof(System.Collections.Generic.List<Sky.Privirex.sheep>));
			    // The bool comes from the first return value, even though it is read after the two
			    // lists. The read order does not matter, because all three slots stay on the stack
			    // until the reset below.
			    bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
			    // Clearing to errFunc - 1 removes the handler and all three results at once.
			    LuaAPI.lua_settop(L, errFunc - 1);
			    return __gen_ret;
            }
        }
        
    }
}
