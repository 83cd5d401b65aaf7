using System;
using LuaAPI = XLua.LuaDLL.Lua;


#if THREAD_SAFE || HOTFIX_ENABLE
#endif

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        

        public string __Gen_Delegate_Imp62(object self, Sky.Privirex.BUBBLE_RULE_TYPE type)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.Push(L, type);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public void __Gen_Delegate_Imp63(object self, object _follow, long _userid)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, _follow);
            LuaAPI.lua_pushint64(L, _userid);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public int __Gen_Delegate_Imp64(object self, object left, object right)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, left);
            translator.PushAny(L, right);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public void __Gen_Delegate_Imp65(object self, Sky.Privirex.Mission_tab_TYPE type)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.Push(L, type);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public void __Gen_Delegate_Imp66(object self, object go, int index, int realIndex)
        {
            
            
#if THREAD_SAFE || HOTFIX_ENABLE
    		lock (luaEnv.luaEnvLock)
            {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, go);
            LuaAPI.xlua_pushinteger(L, index);
            LuaAPI.xlua_pushinteger(L, realIndex);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        public string __Gen_Delegate_Imp67(object self, int currentNumber, int polishBit)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, currentNumber);
            LuaAPI.xlua_pushinteger(L, polishBit);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public Sky.Privirex.MissionView __Gen_Delegate_Imp68()
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            Sky.Privirex.MissionView __gen_ret = (Sky.Privirex.MissionView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.MissionView));
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public Sky.Privirex.awards_Prop __Gen_Delegate_Imp69(object temp)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, temp);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            Sky.Privirex.awards_Prop __gen_ret = (Sky.Privirex.awards_Prop)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.awards_Prop));
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public int __Gen_Delegate_Imp70(object left, object right)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, left);
            translator.PushAny(L, right);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public Sky.Privirex.tbl_mission_info __Gen_Delegate_Imp71(object self)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            Sky.Privirex.tbl_mission_info __gen_ret = (Sky.Privirex.tbl_mission_info)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.tbl_mission_info));
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public int __Gen_Delegate_Imp72(int left, int right)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, left);
            LuaAPI.xlua_pushinteger(L, right);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public Sky.Privirex.tbl_mission_info_Item __Gen_Delegate_Imp73(object self)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            Sky.Privirex.tbl_mission_info_Item __gen_ret = (Sky.Privirex.tbl_mission_info_Item)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.tbl_mission_info_Item));
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public void __Gen_Delegate_Imp74(Sky.Privirex.awards_Prop[] array)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            for(int __gen_i = 0; __gen_i < array.Length; __gen_i++) {
                translator.Push(L, array[__gen_i]);
            }
            
            int __gen_error = LuaAPI.lua_pcall(L, 0 + array.Length, 0, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public System.Collections.Generic.List<Sky.Privirex.awards_Prop> __Gen_Delegate_Imp75(object self)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            System.Collections.Generic.List<Sky.Privirex.awards_Prop> __gen_ret = (System.Collections.Generic.List<Sky.Privirex.awards_Prop>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sky.Privirex.awards_Prop>));
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public Sky.Privirex.getAwardsTip_View __Gen_Delegate_Imp76()
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            Sky.Privirex.getAwardsTip_View __gen_ret = (Sky.Privirex.getAwardsTip_View)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.getAwardsTip_View));
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public System.Collections.Generic.Dictionary<int, System.Type> __Gen_Delegate_Imp77(object self)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            System.Collections.Generic.Dictionary<int, System.Type> __gen_ret = (System.Collections.Generic.Dictionary<int, System.Type>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, System.Type>));
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public System.Collections.Generic.Dictionary<int, Sky.Privirex.MSG_CommndManager.PushFun> __Gen_Delegate_Imp78(object self)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            System.Collections.Generic.Dictionary<int, Sky.Privirex.MSG_CommndManager.PushFun> __gen_ret = (System.Collections.Generic.Dictionary<int, Sky.Privirex.MSG_CommndManager.PushFun>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, Sky.Privirex.MSG_CommndManager.PushFun>));
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public Sky.Privirex.MSG_CommndManager __Gen_Delegate_Imp79()
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            Sky.Privirex.MSG_CommndManager __gen_ret = (Sky.Privirex.MSG_CommndManager)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.MSG_CommndManager));
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public bool __Gen_Delegate_Imp80(object self, int protocolId, object protocolType, object pushFun)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, protocolId);
            translator.PushAny(L, protocolType);
            translator.PushAny(L, pushFun);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public Sky.Privirex.Coin __Gen_Delegate_Imp81(object self)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            Sky.Privirex.Coin __gen_ret = (Sky.Privirex.Coin)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.Coin));
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public com.melretra.yangyang.protobuf.Prop __Gen_Delegate_Imp82(object self)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            com.melretra.yangyang.protobuf.Prop __gen_ret = (com.melretra.yangyang.protobuf.Prop)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.Prop));
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public void __Gen_Delegate_Imp83(object self, int id, bool islock)
        {
            
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, id);
            LuaAPI.lua_pushboolean(L, islock);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        public System.Collections.Generic.Dictionary<Sky.Privirex.PropInv.AttriEnum, object> __Gen_Delegate_Imp84(object self)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            System.Collections.Generic.Dictionary<Sky.Privirex.PropInv.AttriEnum, object> __gen_ret = (System.Collections.Generic.Dictionary<Sky.Privirex.PropInv.AttriEnum, object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<Sky.Privirex.PropInv.AttriEnum, object>));
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public void __Gen_Delegate_Imp85(object self, object temp, int num)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            translator.PushAny(L, temp);
            LuaAPI.xlua_pushinteger(L, num);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public System.Collections.Generic.List<Sky.Privirex.PropHole> __Gen_Delegate_Imp86(object self)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            System.Collections.Generic.List<Sky.Privirex.PropHole> __gen_ret = (System.Collections.Generic.List<Sky.Privirex.PropHole>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sky.Privirex.PropHole>));
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public Sky.Privirex.PropInv __Gen_Delegate_Imp87(object self, int id, int num)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, id);
            LuaAPI.xlua_pushinteger(L, num);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            Sky.Privirex.PropInv __gen_ret = (Sky.Privirex.PropInv)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.PropInv));
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public System.Collections.Generic.Dictionary<int, Sky.Privirex.PropInv> __Gen_Delegate_Imp88(object self)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            System.Collections.Generic.Dictionary<int, Sky.Privirex.PropInv> __gen_ret = (System.Collections.Generic.Dictionary<int, Sky.Privirex.PropInv>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, Sky.Privirex.PropInv>));
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        public Sky.Privirex.INGAMEPROPHOLEID __Gen_Delegate_Imp89(object self, int propId, int holeId)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, propId);
            LuaAPI.xlua_pushinteger(L, holeId);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            Sky.Privirex.INGAMEPROPHOLEID __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
        
        public bool __Gen_Delegate_Imp90(object self, int propId, int holeId)
        {
        
            
#if THREAD_SAFE || HOTFIX_ENABLE
		lock (luaEnv.luaEnvLock)
        {
#endif
			IntPtr L = luaEnv.rawL;
			int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, self);
            LuaAPI.xlua_pushinteger(L, propId);
            LuaAPI.xlua_pushinteger(L, holeId);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
        }
#endif
        }
    }
}
