/*
 * Runs a Lua function held by a DelegateBridge from C#, with one method per C# signature, and
 * converts the one result, if there is one, back to a C# type. Each method takes luaEnv.luaEnvLock
 * and pushes the error handler referenced by errorFuncRef. It then pushes the function referenced
 * by luaReference and any arguments in parameter order, and runs lua_pcall with that handler. A
 * nonzero status goes to luaEnv.ThrowExceptionFromError. Otherwise the result is read from the
 * slot just above the handler, and the stack is cut back to its height on entry. All methods share
 * the one Lua state luaEnv.rawL and the luaEnv.translator that moves values between the two
 * runtimes.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
		/// <summary>
		/// Calls the wrapped Lua function with self as its only argument and returns its one result
		/// as a ShopMgr. The other one-argument, one-result methods below use the same stack steps
		/// and differ only in the type they convert to.
		/// </summary>
		public Sky.Privirex.ShopMgr __Gen_Delegate_Imp182(object self)
		{
		    // The lock covers the whole push, call and pop sequence, because the stack indices
		    // worked out from oldTop only hold while no other thread pushes onto or pops from the
		    // shared Lua state.
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            // lua_pcall later uses oldTop as its errfunc index, so oldTop is where the handler
            // sits and oldTop - 1 is the height on entry. Example: with 3 values already on the
            // stack, the handler goes to index 4 and oldTop is 4.
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			// The function to run goes directly above the handler, at oldTop + 1, which is index 5
			// in the example.
			LuaAPI.lua_getref(L, luaReference);
			// self is object-typed, so it goes through PushAny and lands at index 6 in the
			// example.
			translator.PushAny(L, self);
			
            // One argument, one result. lua_pcall pops the function and self and, on success,
            // leaves one value where the function was, at oldTop + 1. Passing oldTop makes the
            // pushed handler deal with any Lua error.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            // On a nonzero status the exception is raised with the entry height oldTop - 1. The
            // lines below are then not reached, so the lua_settop on the success path does not run
            // for a failed call.
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            // GetObject converts the value at oldTop + 1 toward the requested type. The explicit
            // cast throws InvalidCastException if the returned object is of some other type.
            Sky.Privirex.ShopMgr __gen_ret = (Sky.Privirex.ShopMgr)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.ShopMgr));
            // Setting the top to oldTop - 1 drops both the result and the error handler. This
            // returns the stack to its entry height, 3 in the example, before the converted value
            // is handed back.
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Same sequence as the ShopMgr method above, with the value at oldTop + 1 converted and
		/// cast to IapShopView.
		/// </summary>
		public Sky.Privirex.IapShopView __Gen_Delegate_Imp183(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.IapShopView __gen_ret = (Sky.Privirex.IapShopView)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.IapShopView));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Reads the Lua result as a nullable ProductEnum rather than as an object, so no cast
		/// follows the read.
		/// </summary>
		public System.Nullable<Sky.Privirex.ShopMgr.ProductEnum> __Gen_Delegate_Imp184(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            // translator.Get fills __gen_ret from the value at oldTop + 1 through its out
            // parameter, which is typed as nullable ProductEnum.
            System.Nullable<Sky.Privirex.ShopMgr.ProductEnum> __gen_ret;translator.Get(L, oldTop + 1, out __gen_ret);
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Passes self and a nullable ProductEnum to the Lua function and asks for nothing back.
		/// </summary>
		public void __Gen_Delegate_Imp185(object self, System.Nullable<Sky.Privirex.ShopMgr.ProductEnum> value)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			// value is pushed second, so the Lua function receives it as its second parameter,
			// after self.
			translator.Push(L, value);
			
            // Two arguments and zero results: on success lua_pcall leaves nothing above the
            // handler, so no value is read.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            // With no result on the stack, lua_settop(oldTop - 1) removes only the error handler.
            LuaAPI.lua_settop(L, oldTop - 1);
		    }
		}
		
		/// <summary>
		/// Calls the Lua function with four arguments, self, platform, stCode and message, and
		/// keeps no result.
		/// </summary>
		public void __Gen_Delegate_Imp186(object self, Platform platform, int stCode, object message)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			// platform goes through translator.Push with its declared Platform type, while the
			// object-typed self and message go through PushAny.
			translator.Push(L, platform);
			// stCode is pushed as a plain Lua integer through xlua_pushinteger, without going
			// through the translator.
			LuaAPI.xlua_pushinteger(L, stCode);
			translator.PushAny(L, message);
			
            // The count 4 must match the four pushes above. With the handler at index h, the
            // function sits at h + 1 and the arguments at h + 2 through h + 5.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            LuaAPI.lua_settop(L, oldTop - 1);
		    }
		}
		
		/// <summary>
		/// Returns the Lua result converted to MatchMgr. The result again sits at oldTop + 1,
		/// because lua_pcall reuses the function's slot for it.
		/// </summary>
		public Sky.Privirex.MatchMgr __Gen_Delegate_Imp187(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.MatchMgr __gen_ret = (Sky.Privirex.MatchMgr)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.MatchMgr));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Converts the single Lua result to MatchView through GetObject and a cast, then cuts the
		/// stack back to oldTop - 1 before returning.
		/// </summary>
		public Sky.Privirex.MatchView __Gen_Delegate_Imp188(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.MatchView __gen_ret = (Sky.Privirex.MatchView)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.MatchView));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Reads the result as the value type MatchStateEnum through translator.Get, instead of
		/// GetObject plus a cast.
		/// </summary>
		public Sky.Privirex.MatchCtrl.MatchStateEnum __Gen_Delegate_Imp189(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.MatchCtrl.MatchStateEnum __gen_ret;translator.Get(L, oldTop + 1, out __gen_ret);
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Sends self and a MatchStateEnum to the Lua function and asks for no result.
		/// </summary>
		public void __Gen_Delegate_Imp190(object self, Sky.Privirex.MatchCtrl.MatchStateEnum State)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			// State is pushed after self, so the Lua argument order matches the C# parameter
			// order.
			translator.Push(L, State);
			
            // nargs is 2, for self and State, and nresults is 0, so nothing is left above the
            // handler after a successful call.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            LuaAPI.lua_settop(L, oldTop - 1);
		    }
		}
		
		/// <summary>
		/// Calls the Lua function with self and returns its result as PhraseMgr.
		/// </summary>
		public Sky.Privirex.PhraseMgr __Gen_Delegate_Imp191(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.PhraseMgr __gen_ret = (Sky.Privirex.PhraseMgr)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.PhraseMgr));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns the Lua result as PropManager. An error raised in Lua reaches the caller as the
		/// exception from ThrowExceptionFromError, not as a return value.
		/// </summary>
		public Sky.Privirex.PropManager __Gen_Delegate_Imp192(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.PropManager __gen_ret = (Sky.Privirex.PropManager)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.PropManager));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Same one-argument, one-result sequence, converting the value at oldTop + 1 to
		/// PhraseView.
		/// </summary>
		public Sky.Privirex.PhraseView __Gen_Delegate_Imp193(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.PhraseView __gen_ret = (Sky.Privirex.PhraseView)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.PhraseView));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns the Lua result as PropPackMgr. The lock stays held until the stack has been cut
		/// back, so the returned value is already off the Lua stack.
		/// </summary>
		public Sky.Privirex.PropPackMgr __Gen_Delegate_Imp194(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.PropPackMgr __gen_ret = (Sky.Privirex.PropPackMgr)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.PropPackMgr));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Converts the result to PropPackView. Reading happens before lua_settop, because the
		/// value at oldTop + 1 is gone once the top drops to oldTop - 1.
		/// </summary>
		public Sky.Privirex.PropPackView __Gen_Delegate_Imp195(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.PropPackView __gen_ret = (Sky.Privirex.PropPackView)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.PropPackView));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Calls the Lua function with self and converts its one result to PropReadyView.
		/// </summary>
		public Sky.Privirex.PropReadyView __Gen_Delegate_Imp196(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.PropReadyView __gen_ret = (Sky.Privirex.PropReadyView)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.PropReadyView));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns the Lua result as PropReadyMgr through the same handler, function, self and call
		/// layout.
		/// </summary>
		public Sky.Privirex.PropReadyMgr __Gen_Delegate_Imp197(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.PropReadyMgr __gen_ret = (Sky.Privirex.PropReadyMgr)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.PropReadyMgr));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Converts the Lua result to ReadyFightMgr. If Lua fails, the error path takes over before
		/// any conversion is tried.
		/// </summary>
		public Sky.Privirex.ReadyFightMgr __Gen_Delegate_Imp198(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.ReadyFightMgr __gen_ret = (Sky.Privirex.ReadyFightMgr)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.ReadyFightMgr));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns the single Lua result as ReadyFightView, read from just above the handler.
		/// </summary>
		public Sky.Privirex.ReadyFightView __Gen_Delegate_Imp199(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.ReadyFightView __gen_ret = (Sky.Privirex.ReadyFightView)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.ReadyFightView));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Calls the Lua function with self and returns the result cast to RoomChooseMgr.
		/// </summary>
		public Sky.Privirex.RoomChooseMgr __Gen_Delegate_Imp200(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.RoomChooseMgr __gen_ret = (Sky.Privirex.RoomChooseMgr)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.RoomChooseMgr));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns the Lua result as RoomChooseView, leaving the stack at its entry height.
		/// </summary>
		public Sky.Privirex.RoomChooseView __Gen_Delegate_Imp201(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.RoomChooseView __gen_ret = (Sky.Privirex.RoomChooseView)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.RoomChooseView));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Takes no arguments: only the function is pushed above the handler, and lua_pcall is told
		/// 0 arguments and 1 result.
		/// </summary>
		public Sky.Privirex.ShopView __Gen_Delegate_Imp202()
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			
            // With nargs 0 the result still replaces the function at oldTop + 1. Example: entry
            // height 2, handler at 3, the function and then its result at 4, and the top reset to
            // 2.
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.ShopView __gen_ret = (Sky.Privirex.ShopView)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.ShopView));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Same zero-argument call as the ShopView method above, with the result converted to
		/// ShopMgr.
		/// </summary>
		public Sky.Privirex.ShopMgr __Gen_Delegate_Imp203()
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.ShopMgr __gen_ret = (Sky.Privirex.ShopMgr)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.ShopMgr));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Reads the result as a non-nullable ProductEnum through translator.Get, with no cast.
		/// </summary>
		public Sky.Privirex.ShopMgr.ProductEnum __Gen_Delegate_Imp204(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.ShopMgr.ProductEnum __gen_ret;translator.Get(L, oldTop + 1, out __gen_ret);
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Passes self and a ProductEnum to the Lua function; this is the counterpart of the method
		/// that pushes a nullable ProductEnum.
		/// </summary>
		public void __Gen_Delegate_Imp205(object self, Sky.Privirex.ShopMgr.ProductEnum value)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.Push(L, value);
			
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            LuaAPI.lua_settop(L, oldTop - 1);
		    }
		}
		
		/// <summary>
		/// Converts the result to the interface type IMsg. GetObject is asked for IMsg, and the
		/// cast checks the returned object against that interface.
		/// </summary>
		public Sky.Privirex.IMsg __Gen_Delegate_Imp206(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.IMsg __gen_ret = (Sky.Privirex.IMsg)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.IMsg));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Calls the Lua function with self, tab, onlyhav and popType, in that order, and asks for
		/// no result.
		/// </summary>
		public void __Gen_Delegate_Imp207(object self, Sky.Privirex.ShopMgr.ProductEnum tab, bool onlyhav, Sky.Privirex.ShopMgr.PopEnum popType)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			translator.Push(L, tab);
			// The bool goes straight onto the stack as a Lua boolean through lua_pushboolean,
			// without the translator.
			LuaAPI.lua_pushboolean(L, onlyhav);
			translator.Push(L, popType);
			
            // Four pushes follow the function, so nargs is 4. nresults 0 means only the handler is
            // left to pop afterwards.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            LuaAPI.lua_settop(L, oldTop - 1);
		    }
		}
		
		/// <summary>
		/// Returns the Lua result as SocialView, using the one-argument, one-result layout.
		/// </summary>
		public Sky.Privirex.SocialView __Gen_Delegate_Imp208(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.SocialView __gen_ret = (Sky.Privirex.SocialView)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.SocialView));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Converts the single Lua result to Social_FindFriendView before the stack is cut back.
		/// </summary>
		public Sky.Privirex.Social_FindFriendView __Gen_Delegate_Imp209(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.Social_FindFriendView __gen_ret = (Sky.Privirex.Social_FindFriendView)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.Social_FindFriendView));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Calls the Lua function with self and returns its result cast to FriendSys.
		/// </summary>
		public Sky.Privirex.FriendSys __Gen_Delegate_Imp210(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.FriendSys __gen_ret = (Sky.Privirex.FriendSys)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.FriendSys));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns the Lua result as Social_FriendsView. As in every method here, the lock is
		/// released only after the stack is back at its entry height.
		/// </summary>
		public Sky.Privirex.Social_FriendsView __Gen_Delegate_Imp211(object self)
		{
		    lock (luaEnv.luaEnvLock)
		    {
		    RealStatePtr L = luaEnv.rawL;
            var translator = luaEnv.translator;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, self);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(oldTop - 1);
            Sky.Privirex.Social_FriendsView __gen_ret = (Sky.Privirex.Social_FriendsView)translator.GetObject(L, oldTop + 1, typeof(Sky.Privirex.Social_FriendsView));
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
		    }
		}
		
    }
}
