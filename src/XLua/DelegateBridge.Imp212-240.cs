/*
 * Calls a Lua function, held under the registry reference luaReference, from C# with typed
 * arguments, and turns its single result, where there is one, back into a C# value. Every method
 * takes luaEnv.luaEnvLock, pushes the error handler from errorFuncRef, then the function, then the
 * arguments in parameter order, and runs lua_pcall with the handler's stack index. On a nonzero
 * status the method hands the stack height from before the call to luaEnv.ThrowExceptionFromError.
 * Otherwise it reads the result from the slot just above the handler, and lua_settop returns the
 * stack to its height before the call. The methods differ only in what they push and how they read
 * the result.
 */
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with self and realIndex and returns its one result as Friend.
        /// Trace, assuming the stack holds 5 values on entry: the handler lands at 6, so
        /// __gen_error is 6. The function sits at 7, self at 8 and realIndex at 9. lua_pcall
        /// replaces slots 7 to 9 with one result at 7, which is __gen_error + 1, and lua_settop(5)
        /// then drops both the handler and the result.
        /// </summary>
        public com.melretra.yangyang.protobuf.Friend __Gen_Delegate_Imp212(object self, int realIndex)
        {
            // The Lua state and translator belong to luaEnv and are shared by every bridge of that
            // environment, so all stack work happens while luaEnvLock is held. The matching Exit
            // is in the finally block, so the lock is released even when the call throws.
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                // Pushes the error handler and returns its stack index. Everything the method
                // pushes afterwards sits above this index. That is why __gen_error - 1 is the
                // stack height before the call and __gen_error + 1 is where the function, and
                // later its result, sit.
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                // Pushes the value referenced by luaReference. It must come right after the
                // handler and before any argument, because lua_pcall calls the value found just
                // below its nargs arguments.
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                // Arguments go on in the Lua function's parameter order. Because self is typed
                // object, PushAny chooses how to push it from its runtime type.
                __gen_cache_2.PushAny(__gen_cache_1, self);
                // realIndex is pushed as a Lua integer and becomes the function's second
                // parameter.
                XLua.LuaDLL.Lua.xlua_pushinteger(__gen_cache_1, realIndex);
                
                // nargs 2 must equal the number of values pushed after the function; with 1, pcall
                // would call self and pass realIndex as its argument. nresults 1 makes Lua keep
                // exactly one result, padding with nil if the function returns none. __gen_error
                // names the handler that runs on an error.
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 2, 1, __gen_error);
                // A nonzero status means the Lua call raised an error and nothing valid is in the
                // result slot. ThrowExceptionFromError receives __gen_error - 1, the stack height
                // from before the call.
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // GetObject converts the value in the result slot to Friend. The C# cast lets a
                // null reference through and throws InvalidCastException if the returned object
                // has another type.
                com.melretra.yangyang.protobuf.Friend __gen_ret = (com.melretra.yangyang.protobuf.Friend)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(com.melretra.yangyang.protobuf.Friend));
                // Removes the result and the handler, leaving the stack as it was on entry. This
                // must come after GetObject, because it discards the slot GetObject reads.
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                // Runs whether the method returns or throws, so a failed Lua call never leaves
                // luaEnvLock held for other bridges.
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// Same flow as Imp212, but self is the only argument, so nargs is 1 and the result is read
        /// as Social_RecentChatView.
        /// </summary>
        public Sky.Privirex.Social_RecentChatView __Gen_Delegate_Imp213(object self)
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                // self is the only argument. PushAny chooses how to push it from its runtime type.
                __gen_cache_2.PushAny(__gen_cache_1, self);
                
                // One argument and one kept result. If this count and the pushes above disagree,
                // lua_pcall would call the wrong stack value.
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 1, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.Social_RecentChatView __gen_ret = (Sky.Privirex.Social_RecentChatView)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.Social_RecentChatView));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// Calls the Lua function with no arguments and returns its result as ShopFashionView. With
        /// nothing pushed after the function, the function itself sits at __gen_error + 1, and
        /// lua_pcall replaces it there with the result.
        /// </summary>
        public Sky.Privirex.ShopFashionView __Gen_Delegate_Imp214()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                // The function is the last value pushed, so it sits directly above the handler.
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                // nargs is 0 because nothing follows the function on the stack.
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.ShopFashionView __gen_ret = (Sky.Privirex.ShopFashionView)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.ShopFashionView));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);

                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// A no-argument call returning ChangeNameViewHandler, with the same stack layout as
        /// Imp214.
        /// </summary>
        public Sky.Privirex.ChangeNameViewHandler __Gen_Delegate_Imp215()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // If the Lua function returns nothing, nresults 1 still leaves a nil in this slot,
                // and GetObject converts that nil.
                Sky.Privirex.ChangeNameViewHandler __gen_ret = (Sky.Privirex.ChangeNameViewHandler)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.ChangeNameViewHandler));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// Passes self to the Lua function and returns its result as ChestCtrl, using the
        /// single-argument layout of Imp213.
        /// </summary>
        public Sky.Privirex.ChestCtrl __Gen_Delegate_Imp216(object self)
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                __gen_cache_2.PushAny(__gen_cache_1, self);

                // With one argument, the call uses slots __gen_error + 1 and __gen_error + 2 and
                // leaves only the result at __gen_error + 1.
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 1, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.ChestCtrl __gen_ret = (Sky.Privirex.ChestCtrl)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.ChestCtrl));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// A no-argument call returning DetailInfoHandler.
        /// </summary>
        public Sky.Privirex.DetailInfoHandler __Gen_Delegate_Imp217()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                // The translator is fetched even though nothing is pushed through it, because
                // GetObject needs it to convert the result.
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.DetailInfoHandler __gen_ret = (Sky.Privirex.DetailInfoHandler)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.DetailInfoHandler));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// Passes self and returns the result as the closed generic StateMachine over OverStates.
        /// The typeof argument tells GetObject exactly which constructed type is wanted.
        /// </summary>
        public MonsterLove.StateMachine.StateMachine<Sky.Privirex.OverStates> __Gen_Delegate_Imp218(object self)
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                __gen_cache_2.PushAny(__gen_cache_1, self);
                
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 1, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // The cast must name the same constructed generic type as typeof. A state machine
                // built over a different state type would fail this cast.
                MonsterLove.StateMachine.StateMachine<Sky.Privirex.OverStates> __gen_ret = (MonsterLove.StateMachine.StateMachine<Sky.Privirex.OverStates>)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(MonsterLove.StateMachine.StateMachine<Sky.Privirex.OverStates>));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);

                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// Calls the Lua function with four arguments and keeps no result, so it only runs the
        /// function and reports errors. Trace, assuming 3 values on entry: the handler is at 4, the
        /// function at 5 and the arguments at 6 to 9. lua_pcall pops all five values and, with
        /// nresults 0, pushes nothing back, so lua_settop(3) only removes the handler.
        /// </summary>
        public void __Gen_Delegate_Imp219(object self, object spoils, object list, int type)
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                // self, spoils and list are all typed object, so each goes through PushAny, which
                // pushes it by its runtime type. Their order must match the Lua parameters.
                __gen_cache_2.PushAny(__gen_cache_1, self);
                __gen_cache_2.PushAny(__gen_cache_1, spoils);
                __gen_cache_2.PushAny(__gen_cache_1, list);
                // type goes last as a Lua integer and becomes the fourth parameter.
                XLua.LuaDLL.Lua.xlua_pushinteger(__gen_cache_1, type);
                
                // nargs 4 matches the four pushes. nresults 0 discards any values the Lua function
                // returns.
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 4, 0, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // No result was kept, so this only removes the error handler.
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// Passes self and an EndStates value to the Lua function and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp220(object self, Sky.Privirex.EndStates type)
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                __gen_cache_2.PushAny(__gen_cache_1, self);
                // The enum goes through the translator's Push overload rather than
                // xlua_pushinteger, so the translator decides how EndStates values appear in Lua.
                __gen_cache_2.Push(__gen_cache_1, type);
                
                // Two arguments, self and type, and no kept result.
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 2, 0, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// Passes a Platform value, an int code and errorMsg, and returns nothing. Unlike most
        /// methods here, it has no self argument, so platform is the function's first parameter.
        /// </summary>
        public void __Gen_Delegate_Imp221(Platform platform, int stCode, object errorMsg)
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                // Platform goes through the translator's Push overload, not through a raw integer
                // push.
                __gen_cache_2.Push(__gen_cache_1, platform);
                // stCode is pushed as a Lua integer.
                XLua.LuaDLL.Lua.xlua_pushinteger(__gen_cache_1, stCode);
                // errorMsg is typed object, so PushAny chooses the push from its runtime type,
                // including when it holds a string.
                __gen_cache_2.PushAny(__gen_cache_1, errorMsg);
                
                // Three arguments (platform, stCode, errorMsg) and no kept result.
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 3, 0, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// Calls the Lua function with no arguments and returns its result as a bool. The result is
        /// read with lua_toboolean rather than the translator, so no ObjectTranslator is fetched
        /// here.
        /// </summary>
        public bool __Gen_Delegate_Imp222()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                // One result is kept, so a Lua function that returns nothing still leaves nil at
                // __gen_error + 1.
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // lua_toboolean follows Lua truth rules: nil and false give false, and every other
                // value, including the number 0, gives true. For example, a function that returns
                // nothing yields false, and one returning 0 yields true.
                bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(__gen_cache_1, __gen_error + 1);
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);

                
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// A no-argument call returning InfoCardHandler. It follows the same steps as Imp214: lock,
        /// handler, function, pcall, convert, reset the top.
        /// </summary>
        public Sky.Privirex.InfoCardHandler __Gen_Delegate_Imp223()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // The result slot is __gen_error + 1 because the function was pushed directly
                // above the handler and no arguments followed it.
                Sky.Privirex.InfoCardHandler __gen_ret = (Sky.Privirex.InfoCardHandler)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.InfoCardHandler));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// A no-argument call returning LevelChangeHandler.
        /// </summary>
        public Sky.Privirex.LevelChangeHandler __Gen_Delegate_Imp224()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.LevelChangeHandler __gen_ret = (Sky.Privirex.LevelChangeHandler)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.LevelChangeHandler));
                // Resets the stack to its height on entry, dropping the result and the handler
                // together.
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// A no-argument call returning LoadingHandler.
        /// </summary>
        public Sky.Privirex.LoadingHandler __Gen_Delegate_Imp225()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                // With zero arguments and one kept result, the function slot is the only slot
                // pcall replaces.
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.LoadingHandler __gen_ret = (Sky.Privirex.LoadingHandler)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.LoadingHandler));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// A no-argument call returning ModelGudieHandler.
        /// </summary>
        public Sky.Privirex.ModelGudieHandler __Gen_Delegate_Imp226()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.ModelGudieHandler __gen_ret = (Sky.Privirex.ModelGudieHandler)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.ModelGudieHandler));
                // The result has already been copied into __gen_ret, so discarding its slot here
                // is harmless.
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// A no-argument call returning NetLoadingHandler.
        /// </summary>
        public Sky.Privirex.NetLoadingHandler __Gen_Delegate_Imp227()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                // On error, control leaves through ThrowExceptionFromError, and the finally block
                // still releases the lock.
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.NetLoadingHandler __gen_ret = (Sky.Privirex.NetLoadingHandler)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.NetLoadingHandler));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// Passes self, a long fashionId and an int direction to the Lua function and returns
        /// nothing.
        /// </summary>
        public void __Gen_Delegate_Imp228(object self, long fashionId, int direction)
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                __gen_cache_2.PushAny(__gen_cache_1, self);
                // fashionId goes through lua_pushint64, which pushes the full 64-bit long.
                // xlua_pushinteger, used for direction, takes an int.
                XLua.LuaDLL.Lua.lua_pushint64(__gen_cache_1, fashionId);
                XLua.LuaDLL.Lua.xlua_pushinteger(__gen_cache_1, direction);
                
                // Three arguments (self, fashionId, direction) and no kept result.
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 3, 0, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// A no-argument call returning PropBuyHandler.
        /// </summary>
        public Sky.Privirex.PropBuyHandler __Gen_Delegate_Imp229()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.PropBuyHandler __gen_ret = (Sky.Privirex.PropBuyHandler)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.PropBuyHandler));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// Passes self and returns the result as PlayerMatchInfo, using the single-argument layout
        /// of Imp213.
        /// </summary>
        public com.melretra.yangyang.protobuf.PlayerMatchInfo __Gen_Delegate_Imp230(object self)
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                __gen_cache_2.PushAny(__gen_cache_1, self);

                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 1, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // The cast lets a null through and throws InvalidCastException if the Lua value
                // converts to some other type.
                com.melretra.yangyang.protobuf.PlayerMatchInfo __gen_ret = (com.melretra.yangyang.protobuf.PlayerMatchInfo)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(com.melretra.yangyang.protobuf.PlayerMatchInfo));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// A no-argument call returning RankInfoHandler.
        /// </summary>
        public Sky.Privirex.RankInfoHandler __Gen_Delegate_Imp231()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.RankInfoHandler __gen_ret = (Sky.Privirex.RankInfoHandler)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.RankInfoHandler));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// A no-argument call returning RenewHandler.
        /// </summary>
        public Sky.Privirex.RenewHandler __Gen_Delegate_Imp232()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.RenewHandler __gen_ret = (Sky.Privirex.RenewHandler)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.RenewHandler));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// A no-argument call returning RuleHandler.
        /// </summary>
        public Sky.Privirex.RuleHandler __Gen_Delegate_Imp233()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.RuleHandler __gen_ret = (Sky.Privirex.RuleHandler)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.RuleHandler));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// Passes self and three Vector3 values to the Lua function and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp234(object self, UnityEngine.Vector3 from, UnityEngine.Vector3 to, UnityEngine.Vector3 movePos)
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                __gen_cache_2.PushAny(__gen_cache_1, self);
                // Each Vector3 goes through the translator's dedicated PushUnityEngineVector3
                // rather than PushAny. They must stay in the order from, to, movePos to match the
                // Lua parameters.
                __gen_cache_2.PushUnityEngineVector3(__gen_cache_1, from);
                __gen_cache_2.PushUnityEngineVector3(__gen_cache_1, to);
                __gen_cache_2.PushUnityEngineVector3(__gen_cache_1, movePos);
                
                // nargs 4 counts self plus the three vectors, and no result is kept.
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 4, 0, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// Passes seven arguments of mixed kinds (an object, four ints, a Vector3 and a bool) and
        /// returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp235(object self, int score, UnityEngine.Vector3 worldPosition, int teamId, int doubleHit, int direct, bool isCombo)
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                __gen_cache_2.PushAny(__gen_cache_1, self);
                // Each push must follow the parameter order. Moving one of these integer pushes
                // would silently swap, for example, score and teamId, because both arrive in Lua
                // as integers.
                XLua.LuaDLL.Lua.xlua_pushinteger(__gen_cache_1, score);
                __gen_cache_2.PushUnityEngineVector3(__gen_cache_1, worldPosition);
                XLua.LuaDLL.Lua.xlua_pushinteger(__gen_cache_1, teamId);
                XLua.LuaDLL.Lua.xlua_pushinteger(__gen_cache_1, doubleHit);
                XLua.LuaDLL.Lua.xlua_pushinteger(__gen_cache_1, direct);
                // isCombo is pushed as a Lua boolean, so Lua sees true or false rather than a
                // number.
                XLua.LuaDLL.Lua.lua_pushboolean(__gen_cache_1, isCombo);
                
                // nargs 7 counts every push after the function: self, score, worldPosition,
                // teamId, doubleHit, direct and isCombo.
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 7, 0, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// Passes seven arguments and returns the Lua result as an IEnumerator, reading it through
        /// the translator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp236(object self, object scoreObj, int teamId, int score, float speed_x, float speed_y, float line)
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                __gen_cache_2.PushAny(__gen_cache_1, self);
                // scoreObj is typed object, so PushAny chooses the push from its runtime type.
                __gen_cache_2.PushAny(__gen_cache_1, scoreObj);
                XLua.LuaDLL.Lua.xlua_pushinteger(__gen_cache_1, teamId);
                XLua.LuaDLL.Lua.xlua_pushinteger(__gen_cache_1, score);
                // speed_x, speed_y and line are floats, so they are pushed with lua_pushnumber as
                // Lua numbers, not through the integer push used for teamId and score.
                XLua.LuaDLL.Lua.lua_pushnumber(__gen_cache_1, speed_x);
                XLua.LuaDLL.Lua.lua_pushnumber(__gen_cache_1, speed_y);
                XLua.LuaDLL.Lua.lua_pushnumber(__gen_cache_1, line);
                
                // Seven arguments and one kept result. The result ends up at __gen_error + 1 once
                // pcall has consumed the function and all seven arguments.
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 7, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // GetObject converts the result slot to IEnumerator. A null passes the cast, and
                // an object that is not an IEnumerator makes the cast throw.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(System.Collections.IEnumerator));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// A no-argument call returning SeasonChangeHandler.
        /// </summary>
        public Sky.Privirex.SeasonChangeHandler __Gen_Delegate_Imp237()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.SeasonChangeHandler __gen_ret = (Sky.Privirex.SeasonChangeHandler)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.SeasonChangeHandler));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// A no-argument call returning SeasonDataHandler.
        /// </summary>
        public Sky.Privirex.SeasonDataHandler __Gen_Delegate_Imp238()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.SeasonDataHandler __gen_ret = (Sky.Privirex.SeasonDataHandler)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.SeasonDataHandler));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// A no-argument call returning SeasonRewardHandler.
        /// </summary>
        public Sky.Privirex.SeasonRewardHandler __Gen_Delegate_Imp239()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.SeasonRewardHandler __gen_ret = (Sky.Privirex.SeasonRewardHandler)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.SeasonRewardHandler));
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }

        /// <summary>
        /// A no-argument call returning SeasonRuleHandler, following the same stack steps as
        /// Imp214.
        /// </summary>
        public Sky.Privirex.SeasonRuleHandler __Gen_Delegate_Imp240()
        {
            object __gen_cache_0 = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_cache_0);
            try
            {
                System.IntPtr __gen_cache_1 = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_cache_1, errorFuncRef);
                ObjectTranslator __gen_cache_2 = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_cache_1, luaReference);
                
                int __gen_error_code = XLua.LuaDLL.Lua.lua_pcall(__gen_cache_1, 0, 1, __gen_error);
                if (__gen_error_code != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.SeasonRuleHandler __gen_ret = (Sky.Privirex.SeasonRuleHandler)__gen_cache_2.GetObject(__gen_cache_1, __gen_error + 1, typeof(Sky.Privirex.SeasonRuleHandler));
                // Brings the stack back to the height it had before the handler was pushed.
                XLua.LuaDLL.Lua.lua_settop(__gen_cache_1, __gen_error - 1);



                return __gen_ret;
            }
            finally
            {
                // Releases luaEnvLock on both the return path and the exception path.
                System.Threading.Monitor.Exit(__gen_cache_0);
            }
        }
    }
}
