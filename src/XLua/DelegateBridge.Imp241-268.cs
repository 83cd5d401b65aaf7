/*
 * Bridges C# delegate calls into the single Lua function this bridge references, with one method
 * per delegate signature. Every method runs the same sequence under the environment's lock. It
 * pushes the error handler, pushes the function stored at luaReference, pushes the C# arguments in
 * declaration order, runs lua_pcall, converts any single result back to C#, and cuts the stack
 * back to where it started. The stack index returned by load_error_func anchors every later
 * offset: the function and then its result sit at errFunc + 1, and errFunc - 1 is the level to
 * restore. Methods that return nothing ask for zero results and skip the conversion.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with no arguments and converts its one result to the handler
        /// type. Worked stack trace: if the stack held 3 slots on entry, the error handler lands at
        /// 4 and the function at 5. After lua_pcall the single result replaces the function at 5,
        /// which is errFunc + 1. lua_settop(L, 3) then drops both and leaves the stack as it was
        /// found.
        /// </summary>
        public Sky.Privirex.SettingHandler __Gen_Delegate_Imp241()
        {
		    // The raw Lua state is shared by every bridge of this environment, and a Lua state
		    // cannot be entered from two threads at once, so the whole push, call and pop sequence
		    // runs under one lock.
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Pushes the error handler referenced by errorFuncRef and returns its absolute
                // stack index. That index is handed to lua_pcall as the message handler, and all
                // later offsets are computed from it.
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    // The target function must be pushed after the handler and before any
                    // argument, because lua_pcall expects the function directly below its
                    // arguments.
                    LuaAPI.lua_getref(L, luaReference);
                // Zero arguments and exactly one result. Lua pads a missing return value with nil
                // and discards extras, so the result slot at errFunc + 1 exists after a successful
                // call.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                // On failure the error value sits on the stack instead of a result. The stack
                // level from before the handler push, errFunc - 1, is passed along, and no result
                // is read.
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The converted value is read before the stack is truncated; after lua_settop the
                // slot would be gone.
                Sky.Privirex.SettingHandler __gen_ret =(Sky.Privirex.SettingHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.SettingHandler));
                // Removes the handler and the result together, so the caller sees the same stack
                // height as on entry; skipping this would leave two extra slots behind per call.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Same call as Imp241, except the C# receiver is passed as the first Lua argument, so the
        /// Lua function gets self where a method would expect it.
        /// </summary>
        public Sky.Privirex.ShopCtrl __Gen_Delegate_Imp242(object self)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                // One argument for self and one result. The argument count must equal the number
                // of values pushed after the function, or lua_pcall would treat the wrong slot as
                // the function.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.ShopCtrl __gen_ret =(Sky.Privirex.ShopCtrl)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ShopCtrl));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Parameterless call with the same stack layout as Imp241; only the conversion target of
        /// the result differs.
        /// </summary>
        public Sky.Privirex.SurrenderHandler __Gen_Delegate_Imp243()
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The cast throws InvalidCastException if the translator yields an object of some
                // other type.
                Sky.Privirex.SurrenderHandler __gen_ret =(Sky.Privirex.SurrenderHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.SurrenderHandler));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Passes self and an enum value and expects nothing back. With zero results requested,
        /// nothing is left above the handler on success, yet lua_settop is still needed to pop the
        /// handler itself.
        /// </summary>
        public void __Gen_Delegate_Imp244(object self, Sky.Privirex.Userinfo_type type)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                    // The enum value goes through the translator's typed Push overload instead of
                    // xlua_pushinteger, so its conversion is left to the translator.
                    translator.Push(L, type);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
        	}
        }
        
        public Sky.Privirex.UserInfoViewHandler __Gen_Delegate_Imp245()
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.UserInfoViewHandler __gen_ret =(Sky.Privirex.UserInfoViewHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.UserInfoViewHandler));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Returns a generic list for the given receiver, taken from whatever GetObject yields for
        /// the Lua value at errFunc + 1.
        /// </summary>
        public System.Collections.Generic.List<Sky.Privirex.PropInv> __Gen_Delegate_Imp246(object self)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<Sky.Privirex.PropInv> __gen_ret =(System.Collections.Generic.List<Sky.Privirex.PropInv>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sky.Privirex.PropInv>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Same one-argument, one-result shape, converting the result to a dictionary keyed by
        /// long.
        /// </summary>
        public System.Collections.Generic.Dictionary<long, com.melretra.yangyang.protobuf.UserTreasure> __Gen_Delegate_Imp247(object self)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<long, com.melretra.yangyang.protobuf.UserTreasure> __gen_ret =(System.Collections.Generic.Dictionary<long, com.melretra.yangyang.protobuf.UserTreasure>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<long, com.melretra.yangyang.protobuf.UserTreasure>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Expands the int array into separate Lua arguments rather than one table, so the Lua side
        /// receives self followed by each id.
        /// </summary>
        public void __Gen_Delegate_Imp248(object self, int[] ChestId)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                    // Each element is pushed as a Lua integer in array order; with ChestId {7, 8,
                    // 9} the stack above the function holds self, 7, 8, 9.
                    for (int _i = 0; _i < ChestId.Length; ++_i) {
                        LuaAPI.xlua_pushinteger(L, ChestId[_i]);
                    }
                    
                // The argument count follows the array: 1 for self plus 3 elements gives 4, and an
                // empty array gives 1, which calls with self alone.
                int __gen_error = LuaAPI.lua_pcall(L, 1 + ChestId.Length, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
        	}
        }
        
        /// <summary>
        /// Has no receiver: the enum, the int and the object are the three Lua arguments in
        /// declaration order, and the Lua function must expect them in that order.
        /// </summary>
        public System.Collections.Generic.List<long> __Gen_Delegate_Imp249(Sky.Privirex.SheepType sheepType, int fashionType, object SheepEquipmentList)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.Push(L, sheepType);
                    // The int is pushed as a Lua integer directly through the Lua API, not through
                    // the translator.
                    LuaAPI.xlua_pushinteger(L, fashionType);
                    translator.PushAny(L, SheepEquipmentList);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<long> __gen_ret =(System.Collections.Generic.List<long>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<long>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Takes the same enum and int as Imp249 but pushes self first and drops the object
        /// argument. The count stays 3, but the layout is self, enum, int.
        /// </summary>
        public System.Collections.Generic.List<long> __Gen_Delegate_Imp250(object self, Sky.Privirex.SheepType sheepType, int fashionType)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                    translator.Push(L, sheepType);
                    LuaAPI.xlua_pushinteger(L, fashionType);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<long> __gen_ret =(System.Collections.Generic.List<long>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<long>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Returns an enum value. Unlike the reference-type returns, it is filled through
        /// translator.Get with an out variable instead of GetObject plus a cast.
        /// </summary>
        public Sky.Privirex.LoginCtrl.LoginMode __Gen_Delegate_Imp251(object self)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The enum is a value type, so the local keeps its value after lua_settop removes
                // the stack slot it came from.
                Sky.Privirex.LoginCtrl.LoginMode __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Passes self and a value of the same enum type that Imp251 returns, with no result
        /// requested.
        /// </summary>
        public void __Gen_Delegate_Imp252(object self, Sky.Privirex.LoginCtrl.LoginMode value)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                    translator.Push(L, value);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
        	}
        }
        
        /// <summary>
        /// Four arguments in order: self, an int, a long and an object. Each primitive uses its own
        /// push call matched to its C# type.
        /// </summary>
        public void __Gen_Delegate_Imp253(object self, int Type, long Useid, object Token)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                    LuaAPI.xlua_pushinteger(L, Type);
                    // The long goes through lua_pushint64, a separate entry point from the one the
                    // int above uses.
                    LuaAPI.lua_pushint64(L, Useid);
                    translator.PushAny(L, Token);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
        	}
        }
        
        /// <summary>
        /// Pushes self, an int and a long, matching the count of 3 given to lua_pcall; nothing is
        /// returned.
        /// </summary>
        public void __Gen_Delegate_Imp254(object self, int roomId, long tableId)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                    LuaAPI.xlua_pushinteger(L, roomId);
                    LuaAPI.lua_pushint64(L, tableId);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
        	}
        }
        
        /// <summary>
        /// Converts the result to a list typed only as object, so callers must cast the elements
        /// themselves.
        /// </summary>
        public System.Collections.Generic.List<object> __Gen_Delegate_Imp255(object self)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<object> __gen_ret =(System.Collections.Generic.List<object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<object>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Returns a string-keyed dictionary converted from the Lua result for the given receiver.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, Sky.Privirex.PhraseMgr.PhraseItem> __Gen_Delegate_Imp256(object self)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<string, Sky.Privirex.PhraseMgr.PhraseItem> __gen_ret =(System.Collections.Generic.Dictionary<string, Sky.Privirex.PhraseMgr.PhraseItem>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, Sky.Privirex.PhraseMgr.PhraseItem>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Same shape as Imp256 with a different value type in the dictionary. Both rely on
        /// GetObject for the conversion and on the cast to enforce the type.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, Sky.Privirex.PhraseMgr.PhraseItemInfo> __Gen_Delegate_Imp257(object self)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<string, Sky.Privirex.PhraseMgr.PhraseItemInfo> __gen_ret =(System.Collections.Generic.Dictionary<string, Sky.Privirex.PhraseMgr.PhraseItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, Sky.Privirex.PhraseMgr.PhraseItemInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Follows the receiver-only pattern of Imp242, converting the result to a nested config
        /// type.
        /// </summary>
        public Sky.Privirex.PhraseMgr.PhraseConfig __Gen_Delegate_Imp258(object self)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.PhraseMgr.PhraseConfig __gen_ret =(Sky.Privirex.PhraseMgr.PhraseConfig)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PhraseMgr.PhraseConfig));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Pushes self, an object and a Vector2 as three arguments and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp259(object self, object phraseName, UnityEngine.Vector2 pos)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                    translator.PushAny(L, phraseName);
                    // The Vector2 goes through a dedicated push call rather than PushAny, the same
                    // way the Vector3 and Color values are pushed further down.
                    translator.PushUnityEngineVector2(L, pos);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
        	}
        }
        
        /// <summary>
        /// Like Imp248 but with strings: every element of phraseName becomes its own Lua argument
        /// after self.
        /// </summary>
        public void __Gen_Delegate_Imp260(object self, string[] phraseName)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                    for (int _i = 0; _i < phraseName.Length; ++_i) {
                        // Each string is pushed with lua_pushstring in array order; {"a", "b"}
                        // yields self, "a", "b" and an argument count of 3.
                        LuaAPI.lua_pushstring(L, phraseName[_i]);
                    }
                    
                int __gen_error = LuaAPI.lua_pcall(L, 1 + phraseName.Length, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
        	}
        }
        
        /// <summary>
        /// Receiver-only call returning a message object converted from the Lua result.
        /// </summary>
        public com.melretra.yangyang.protobuf.RoomInfo __Gen_Delegate_Imp261(object self)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                com.melretra.yangyang.protobuf.RoomInfo __gen_ret =(com.melretra.yangyang.protobuf.RoomInfo)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.RoomInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Same receiver-only pattern; the cast throws InvalidCastException if the translator
        /// yields a different type.
        /// </summary>
        public com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC __Gen_Delegate_Imp262(object self)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC __gen_ret =(com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Receiver-only call whose result is cast to Renews.
        /// </summary>
        public Sky.Privirex.ShopMgr.Renews __Gen_Delegate_Imp263(object self)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.ShopMgr.Renews __gen_ret =(Sky.Privirex.ShopMgr.Renews)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ShopMgr.Renews));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Passes self and an int and converts the single result to a list of objects, like Imp255
        /// with one extra argument; the count of 2 covers both pushes.
        /// </summary>
        public System.Collections.Generic.List<object> __Gen_Delegate_Imp264(object self, int TabId)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                    LuaAPI.xlua_pushinteger(L, TabId);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<object> __gen_ret =(System.Collections.Generic.List<object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<object>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Same two arguments as Imp264, but the result is converted to a string-keyed dictionary
        /// of objects.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> __Gen_Delegate_Imp265(object self, int ShopId)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, self);
                    LuaAPI.xlua_pushinteger(L, ShopId);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<string, object> __gen_ret =(System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, object>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
        	}
        }
        
        /// <summary>
        /// Eight arguments are pushed in declaration order: an object, three floats, two Vector3
        /// values, a Color and a parent object. The Lua function must accept them in exactly these
        /// positions.
        /// </summary>
        public void __Gen_Delegate_Imp266(object txt, float delay, float duration, float distance, UnityEngine.Vector3 localpostion, UnityEngine.Vector3 localscale, UnityEngine.Color color, object parent)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, txt);
                    // Each float is pushed with lua_pushnumber and arrives in Lua as a number; the
                    // three floats fill argument positions 2 to 4.
                    LuaAPI.lua_pushnumber(L, delay);
                    LuaAPI.lua_pushnumber(L, duration);
                    LuaAPI.lua_pushnumber(L, distance);
                    translator.PushUnityEngineVector3(L, localpostion);
                    translator.PushUnityEngineVector3(L, localscale);
                    // The Color has its own push call, like the vectors above it.
                    translator.PushUnityEngineColor(L, color);
                    translator.PushAny(L, parent);
                    
                // 8 matches the eight pushes above; adding or removing a parameter means changing
                // this count too.
                int __gen_error = LuaAPI.lua_pcall(L, 8, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
        	}
        }
        
        /// <summary>
        /// Same as Imp266 without the Color, so parent moves to position 7 and the count drops to
        /// 7.
        /// </summary>
        public void __Gen_Delegate_Imp267(object txt, float delay, float duration, float distance, UnityEngine.Vector3 localpostion, UnityEngine.Vector3 localscale, object parent)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, txt);
                    LuaAPI.lua_pushnumber(L, delay);
                    LuaAPI.lua_pushnumber(L, duration);
                    LuaAPI.lua_pushnumber(L, distance);
                    translator.PushUnityEngineVector3(L, localpostion);
                    translator.PushUnityEngineVector3(L, localscale);
                    translator.PushAny(L, parent);
                    
                // 7 counts txt, three floats, two Vector3 values and parent.
                int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
        	}
        }
        
        /// <summary>
        /// Same as Imp267 without localscale: six arguments, with parent at position 6.
        /// </summary>
        public void __Gen_Delegate_Imp268(object txt, float delay, float duration, float distance, UnityEngine.Vector3 localpostion, object parent)
        {
		    lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                    LuaAPI.lua_getref(L, luaReference);
                    translator.PushAny(L, txt);
                    LuaAPI.lua_pushnumber(L, delay);
                    LuaAPI.lua_pushnumber(L, duration);
                    LuaAPI.lua_pushnumber(L, distance);
                    translator.PushUnityEngineVector3(L, localpostion);
                    translator.PushAny(L, parent);
                    
                // 6 counts txt, three floats, one Vector3 and parent.
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
        	}
        }
        
	}
}
