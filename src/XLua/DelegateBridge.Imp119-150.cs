/*
 * Each method calls the Lua function held by luaReference as if it were a typed C# delegate. It
 * takes the environment's lock, then pushes an error handler, the function and the C# arguments
 * onto the shared Lua stack. It runs a protected call and converts the single result, if there is
 * one, back to C#. Every method follows the same order of calls and shares luaEnv's raw state, its
 * translator, and this bridge's errorFuncRef and luaReference fields. The error handler's index,
 * errFunc, anchors the other stack positions: the function lands at errFunc + 1, where its result
 * later appears, and errFunc - 1 is the stack height on entry, which the final settop restores.
 * The methods differ only in the number and kind of values they push and in how they read the
 * result.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Passes self and owenr and returns the one result read as a Lua truth value, so nil and
        /// false give false and any other value gives true.
        /// </summary>
        public bool __Gen_Delegate_Imp119(object self, Sky.Privirex.sheepOwner owenr)
        {
            // Every method takes this same lock before touching rawL, so calls from different
            // threads into one environment cannot interleave their pushes and pops on the shared
            // stack.
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                // Pushes the error handler and returns its stack index; with three values already
                // on the stack, errFunc is 4, the function goes to 5 and the two arguments to 6
                // and 7.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                // The function must be pushed before its arguments, since lua_pcall expects it
                // directly below the nargs values on top.
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                // owenr goes through the translator's typed Push rather than PushAny, with the
                // overload picked by its static type at compile time.
                translator.Push(L, owenr);
                
                // Asks for two arguments, self and owenr, and one result; the count must match the
                // pushes above, or pcall would take a wrong slot as the function. errFunc names
                // the handler that runs on a Lua error before the stack unwinds.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                // On failure, errFunc - 1 is handed over as the stack height this call started
                // from.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // pcall pops the function and its arguments and leaves the result where the
                // function was, so in the example above the result is read from slot 5, errFunc +
                // 1.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                // Resets the stack to its entry height, removing both the result and the error
                // handler; in the example it drops back to 3 items. The result is read into a C#
                // local first because this pop discards it.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and three ints, four arguments in all, and asks for no result, so nothing is
        /// read before the stack is reset.
        /// </summary>
        public void __Gen_Delegate_Imp120(object self, int kg, int velocity, int score)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                    // Each int is pushed as a Lua integer in the order kg, velocity, score; the
                    // Lua side receives them by position, so reordering these lines reorders its
                    // parameters.
                    LuaAPI.xlua_pushinteger(L, kg);
                    
                    LuaAPI.xlua_pushinteger(L, velocity);
                    
                    LuaAPI.xlua_pushinteger(L, score);
                    
                // nargs is 4 because self counts as an argument alongside the three integers.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // With no results requested, pcall leaves nothing above the handler, so this
                // settop only removes the handler.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes self and cardNum, then fetches the one result as an object of the card type
        /// through the translator.
        /// </summary>
        public Sky.Privirex.sheepCard __Gen_Delegate_Imp121(object self, int cardNum)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                    LuaAPI.xlua_pushinteger(L, cardNum);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject converts the Lua value at errFunc + 1 with the requested type, and the
                // direct cast throws InvalidCastException if it hands back an object of another
                // type.
                Sky.Privirex.sheepCard __gen_ret = (Sky.Privirex.sheepCard)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheepCard));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Has the same shape as the method above, but its second argument is an enum value sent
        /// through the translator's typed Push instead of as a plain integer.
        /// </summary>
        public Sky.Privirex.sheepCard __Gen_Delegate_Imp122(object self, Sky.Privirex.GETCARDTYPE type)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.Push(L, type);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.sheepCard __gen_ret = (Sky.Privirex.sheepCard)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheepCard));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self, so pcall is told one argument; the result is converted like the other
        /// card-returning methods.
        /// </summary>
        public Sky.Privirex.sheepCard __Gen_Delegate_Imp123(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.sheepCard __gen_ret = (Sky.Privirex.sheepCard)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheepCard));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a C# int through xlua_tointeger, with cardNum pushed as the
        /// sole argument after self.
        /// </summary>
        public int __Gen_Delegate_Imp124(object self, int cardNum)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                    LuaAPI.xlua_pushinteger(L, cardNum);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Mixes two numeric kinds: cdTime goes in through lua_pushnumber and taguserid through the
        /// separate lua_pushint64 call.
        /// </summary>
        public void __Gen_Delegate_Imp125(object self, float cdTime, long taguserid)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                    LuaAPI.lua_pushnumber(L, cdTime);
                    
                    LuaAPI.lua_pushint64(L, taguserid);
                    
                // Three arguments, self, cdTime and taguserid, and no result.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The only argument is netCard, with no self before it, so the Lua function receives
        /// netCard as its first parameter.
        /// </summary>
        public System.Collections.Generic.List<Sky.Privirex.sheepCard> __Gen_Delegate_Imp126(object netCard)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, netCard);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is requested as the generic list type itself, so the cast succeeds
                // only if the translator returns such a list or null.
                System.Collections.Generic.List<Sky.Privirex.sheepCard> __gen_ret = (System.Collections.Generic.List<Sky.Privirex.sheepCard>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sky.Privirex.sheepCard>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A struct result is not fetched with GetObject and a cast; the translator's Get fills the
        /// KeyValuePair through an out parameter instead.
        /// </summary>
        public System.Collections.Generic.KeyValuePair<object, string> __Gen_Delegate_Imp127(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Declaration and call share one line; the out parameter definitely assigns
                // __gen_ret before it is returned.
                System.Collections.Generic.KeyValuePair<object, string> __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes a KeyValuePair with the translator's typed Push, the counterpart of the Get used
        /// by the method above; no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp128(object self, System.Collections.Generic.KeyValuePair<object, string> value)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.Push(L, value);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// key goes through PushAny since its static type is object, while autoCallBack becomes a
        /// Lua boolean; three arguments, no result.
        /// </summary>
        public void __Gen_Delegate_Imp129(object self, object key, bool autoCallBack)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.PushAny(L, key);
                
                    LuaAPI.lua_pushboolean(L, autoCallBack);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes the same pair type as the method above but returns the Lua result as a truth value
        /// instead of nothing.
        /// </summary>
        public bool __Gen_Delegate_Imp130(object self, System.Collections.Generic.KeyValuePair<object, string> c)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.Push(L, c);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// index is pushed as an integer and dis as a Lua number; the order index, dis fixes their
        /// positions in the Lua call.
        /// </summary>
        public void __Gen_Delegate_Imp131(object self, int index, float dis)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                    LuaAPI.xlua_pushinteger(L, index);
                    
                    LuaAPI.lua_pushnumber(L, dis);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four arguments: self, trans, then min_x and max_x in that order; the single result is
        /// read as a truth value.
        /// </summary>
        public bool __Gen_Delegate_Imp132(object self, object trans, float min_x, float max_x)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.PushAny(L, trans);
                
                    LuaAPI.lua_pushnumber(L, min_x);
                    
                    LuaAPI.lua_pushnumber(L, max_x);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// transVal is pushed with the translator's dedicated Vector3 push rather than the general
        /// Push.
        /// </summary>
        public void __Gen_Delegate_Imp133(object self, object trans, UnityEngine.Vector3 transVal)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.PushAny(L, trans);
                translator.PushUnityEngineVector3(L, transVal);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// A Vector2 result is read through the out-parameter Get, as with the pair result above,
        /// because it is a struct.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp134(object self, int realIndex)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                    LuaAPI.xlua_pushinteger(L, realIndex);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Vector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Matches the int-argument methods above, but the result is read as a Lua truth value.
        /// </summary>
        public bool __Gen_Delegate_Imp135(object self, int c)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                    LuaAPI.xlua_pushinteger(L, c);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes only self and converts the result to a Transform through GetObject and a cast.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp136(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// num is a nullable int and is passed to the translator's typed Push as the nullable
        /// itself, not unwrapped first.
        /// </summary>
        public void __Gen_Delegate_Imp137(object self, System.Nullable<int> num)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.Push(L, num);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Five arguments reach the Lua side: self, then the three object parameters through
        /// PushAny, then hide as a Lua boolean.
        /// </summary>
        public void __Gen_Delegate_Imp138(object self, object title, object content, object hideCallBack, bool hide)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.PushAny(L, title);
                translator.PushAny(L, content);
                translator.PushAny(L, hideCallBack);
                
                    LuaAPI.lua_pushboolean(L, hide);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The result is fetched as IEnumerator, so the cast holds only if the translator produces
        /// an object implementing that interface, or null.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp139(object self, object hideCallBack)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.PushAny(L, hideCallBack);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// type goes through the typed Push and action through PushAny, keeping the parameter order
        /// self, type, action.
        /// </summary>
        public void __Gen_Delegate_Imp140(object self, Sky.Privirex.IMgr.MgrNotify type, object action)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.Push(L, type);
                translator.PushAny(L, action);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes no arguments: only the function is pushed, so pcall gets zero arguments and the
        /// function sits at errFunc + 1 until its result replaces it.
        /// </summary>
        public Sky.Privirex.TitleHandler __Gen_Delegate_Imp141()
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.TitleHandler __gen_ret = (Sky.Privirex.TitleHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.TitleHandler));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Has the same zero-argument shape, converting the result to a GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp142()
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Neither pushes arguments nor converts objects, so it never fetches the translator; the
        /// integer result comes straight from xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp143()
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				LuaAPI.lua_getref(L, luaReference);
				
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self and an enum value through the typed Push; with no result, the settop only
        /// drops the handler.
        /// </summary>
        public void __Gen_Delegate_Imp144(object self, Sky.Privirex.ViewType type)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.Push(L, type);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Has the widest call here: self plus six object parameters gives nargs 7, all pushed
        /// through PushAny in parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp145(object self, object title, object content, object confirm, object cancel, object func, object cancelfunc)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.PushAny(L, title);
                translator.PushAny(L, content);
                translator.PushAny(L, confirm);
                translator.PushAny(L, cancel);
                translator.PushAny(L, func);
                translator.PushAny(L, cancelfunc);
                
                // Adding or removing a parameter means changing both the push list and this count
                // together.
                int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes zero arguments and converts the result to the processor type named in the
        /// signature.
        /// </summary>
        public Sky.Privirex.BDCProccesser __Gen_Delegate_Imp146()
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.BDCProccesser __gen_ret = (Sky.Privirex.BDCProccesser)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.BDCProccesser));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes self only and returns the result converted to NotificationCenter.
        /// </summary>
        public UniEventDispatcher.NotificationCenter __Gen_Delegate_Imp147(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UniEventDispatcher.NotificationCenter __gen_ret = (UniEventDispatcher.NotificationCenter)translator.GetObject(L, errFunc + 1, typeof(UniEventDispatcher.NotificationCenter));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// target goes through PushAny, num as an integer and autoSave as a boolean, making four
        /// arguments with self and no result.
        /// </summary>
        public void __Gen_Delegate_Imp148(object self, object target, int num, bool autoSave)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.PushAny(L, target);
                
                    LuaAPI.xlua_pushinteger(L, num);
                    
                    LuaAPI.lua_pushboolean(L, autoSave);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Works like the method above but with content, an object pushed through PushAny, in place
        /// of the int.
        /// </summary>
        public void __Gen_Delegate_Imp149(object self, object target, object content, bool autoSave)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.PushAny(L, target);
                translator.PushAny(L, content);
                
                    LuaAPI.lua_pushboolean(L, autoSave);
                    
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        public string __Gen_Delegate_Imp150(object self, object target)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = this.luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, self);
                translator.PushAny(L, target);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads the result with lua_tostring at errFunc + 1, taking the C# string before
                // settop pops the Lua value.
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
