/*
 * Calls Lua functions from C# through typed wrappers. Each method locks the shared Lua
 * environment, pushes an error handler, then pushes the referenced Lua function and converts the
 * C# arguments onto the Lua stack. It runs the call in protected mode, turns a Lua error into a C#
 * exception, and converts the single return value, if there is one, back to the declared C# type.
 * Every method restores the stack to the height it had on entry, and the lock is released in a
 * finally block, so a failing call does not leave the state locked or the stack grown.
 */
using System;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Forwards four arguments to the Lua function and expects no result. Worked stack trace
        /// with an empty stack: the error handler lands at index 1, so __gen_error is 1. The
        /// function goes to 2, obj to 3, and delay, duration and distance to 4, 5 and 6. pcall
        /// consumes indices 2 to 6, and settop(0) then removes the handler.
        /// </summary>
        public void __Gen_Delegate_Imp269(object obj, float delay, float duration, float distance)
        {
            // The lock object comes from the environment and is shared with every other bridge
            // call on it, because all of them use the same raw Lua state and stack.
            object __gen_lock = luaEnv.luaEnvLock;
            // Enter is called before the try block, so the finally block's Exit runs only if the
            // lock was actually taken.
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                // Pushes the error handler stored under errorFuncRef and returns its stack index.
                // Every later index in this method is relative to that value: the function sits at
                // __gen_error+1 and the height before the call is __gen_error-1.
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // Pushes the Lua function held by luaReference. It must be pushed before the
                // arguments, because lua_pcall expects the function directly below its arguments.
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                // PushAny chooses the Lua representation from the runtime type of obj, since the
                // parameter is typed only as object.
                translator.PushAny(__gen_L, obj);
                // The float values are pushed as plain Lua numbers, in the same order the Lua
                // function declares its parameters.
                XLua.LuaDLL.Lua.lua_pushnumber(__gen_L, delay);
                XLua.LuaDLL.Lua.lua_pushnumber(__gen_L, duration);
                XLua.LuaDLL.Lua.lua_pushnumber(__gen_L, distance);
                
                // The argument count of 4 must match the number of pushes above. Zero results are
                // requested, and the error handler at __gen_error receives any error before the
                // stack unwinds.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 4, 0, __gen_error);
                // A nonzero status means the Lua call failed. The stack height from before the
                // handler was pushed is passed on, so the error path can rebuild the stack to that
                // point while raising the exception.
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // Pops the error handler, returning the stack to its height on entry. This line is
                // reached only on success.
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
            }
            finally
            {
                // Runs on the normal path and when ThrowExceptionFromError throws, so an exception
                // from Lua never leaves the environment locked.
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with a receiver object and a 64-bit score and returns the single
        /// result as a string-keyed dictionary.
        /// </summary>
        public System.Collections.Generic.Dictionary<string,object> __Gen_Delegate_Imp270(object self, long score)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, self);
                // lua_pushint64 keeps all 64 bits of score. Pushing it as a Lua number could lose
                // precision for values beyond 2^53.
                XLua.LuaDLL.Lua.lua_pushint64(__gen_L, score);
                
                // Two arguments are passed and exactly one result is requested. Lua pads a missing
                // result with nil and drops any extra ones, so the value is always at
                // __gen_error+1.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 2, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // The result replaces the function slot, at __gen_error+1. The explicit cast
                // throws InvalidCastException if GetObject returns an object of another type; a
                // null result casts to null.
                System.Collections.Generic.Dictionary<string,object> __gen_ret_out = (System.Collections.Generic.Dictionary<string,object>)translator.GetObject(__gen_L, __gen_error + 1, typeof(System.Collections.Generic.Dictionary<string,object>));
                // The conversion must happen before this settop, because settop discards the
                // result from the stack.
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Passes one int to the Lua function and ignores any result. No translator is fetched,
        /// because the only argument is a primitive pushed directly.
        /// </summary>
        public void __Gen_Delegate_Imp271(int value)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                // Pushed as a Lua integer rather than a float number, so the Lua side receives an
                // integer value.
                XLua.LuaDLL.Lua.xlua_pushinteger(__gen_L, value);
                
                // One argument and zero results. On success the stack holds only the error
                // handler, which the next settop removes.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 1, 0, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and returns its result as a PopupTip.
        /// </summary>
        public Sky.Privirex.PopupTip __Gen_Delegate_Imp272()
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                
                // With no arguments the function sits alone above the handler. For example, with
                // __gen_error 1 the function is at 2 and its single result replaces it at 2.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 0, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // If the Lua function returns nothing, the padded nil at __gen_error+1 is what
                // gets converted here.
                Sky.Privirex.PopupTip __gen_ret_out = (Sky.Privirex.PopupTip)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.PopupTip));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Forwards a receiver, a bool flag and two untyped values, in that order, to the Lua
        /// function with no result.
        /// </summary>
        public void __Gen_Delegate_Imp273(object self, bool free, object title, object content)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, self);
                // The bool is pushed as a Lua boolean in second position, between the two PushAny
                // arguments, keeping the Lua parameter order.
                XLua.LuaDLL.Lua.lua_pushboolean(__gen_L, free);
                translator.PushAny(__gen_L, title);
                translator.PushAny(__gen_L, content);
                
                // The count of 4 covers self, free, title and content. If a parameter is added,
                // both the pushes and this count must change together.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 4, 0, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Forwards four untyped values to the Lua function and discards any result. Each one goes
        /// through PushAny, so their Lua form depends on their runtime types.
        /// </summary>
        public void __Gen_Delegate_Imp274(object self, object title, object content, object confirm)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, self);
                translator.PushAny(__gen_L, title);
                translator.PushAny(__gen_L, content);
                translator.PushAny(__gen_L, confirm);
                
                // Requests zero results. Anything the Lua function returns is dropped by pcall
                // itself, not left on the stack.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 4, 0, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Builds a call with eight arguments and returns the Lua result as a PopupTip. The push
        /// order is the Lua parameter order, so reordering any push shifts every later argument on
        /// the Lua side.
        /// </summary>
        public Sky.Privirex.PopupTip __Gen_Delegate_Imp275(object title, object content, object btn_confirm, object btn_cancel, object action_confirm, object action_cancel, bool showClose, object action_close)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, title);
                translator.PushAny(__gen_L, content);
                translator.PushAny(__gen_L, btn_confirm);
                translator.PushAny(__gen_L, btn_cancel);
                translator.PushAny(__gen_L, action_confirm);
                translator.PushAny(__gen_L, action_cancel);
                // showClose is the only typed argument and occupies the seventh slot. It is pushed
                // as a boolean, while the surrounding callbacks and labels go through PushAny.
                XLua.LuaDLL.Lua.lua_pushboolean(__gen_L, showClose);
                translator.PushAny(__gen_L, action_close);
                
                // Eight arguments must match the eight pushes above. For example, with __gen_error
                // 1 the function is at 2 and its arguments run from 3 to 10 before the result
                // collapses back to 2.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 8, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // The single result is read from just above the error handler, whatever the
                // argument count was.
                Sky.Privirex.PopupTip __gen_ret_out = (Sky.Privirex.PopupTip)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.PopupTip));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Same call shape as the eight-argument variant, with Parent pushed first. Nine arguments
        /// in total, one result returned as a PopupTip.
        /// </summary>
        public Sky.Privirex.PopupTip __Gen_Delegate_Imp276(object Parent, object title, object content, object btn_confirm, object btn_cancel, object action_confirm, object action_cancel, bool showClose, object action_close)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, Parent);
                translator.PushAny(__gen_L, title);
                translator.PushAny(__gen_L, content);
                translator.PushAny(__gen_L, btn_confirm);
                translator.PushAny(__gen_L, btn_cancel);
                translator.PushAny(__gen_L, action_confirm);
                translator.PushAny(__gen_L, action_cancel);
                XLua.LuaDLL.Lua.lua_pushboolean(__gen_L, showClose);
                translator.PushAny(__gen_L, action_close);
                
                // Nine arguments: Parent, the two texts, two button values, two actions, showClose
                // and the close action.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 9, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.PopupTip __gen_ret_out = (Sky.Privirex.PopupTip)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.PopupTip));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Ten-argument variant led by the autoFree boolean, followed by the same nine arguments as
        /// the Parent variant. Returns the Lua result as a PopupTip.
        /// </summary>
        public Sky.Privirex.PopupTip __Gen_Delegate_Imp277(bool autoFree, object Parent, object title, object content, object btn_confirm, object btn_cancel, object action_confirm, object action_cancel, bool showClose, object action_close)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                // autoFree is pushed as a boolean in first position, before Parent.
                XLua.LuaDLL.Lua.lua_pushboolean(__gen_L, autoFree);
                translator.PushAny(__gen_L, Parent);
                translator.PushAny(__gen_L, title);
                translator.PushAny(__gen_L, content);
                translator.PushAny(__gen_L, btn_confirm);
                translator.PushAny(__gen_L, btn_cancel);
                translator.PushAny(__gen_L, action_confirm);
                translator.PushAny(__gen_L, action_cancel);
                XLua.LuaDLL.Lua.lua_pushboolean(__gen_L, showClose);
                translator.PushAny(__gen_L, action_close);
                
                // The count of 10 includes both boolean pushes. A mismatch here would shift
                // arguments or pass the function itself as a parameter.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 10, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.PopupTip __gen_ret_out = (Sky.Privirex.PopupTip)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.PopupTip));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// The out parameter props is not sent to Lua. The Lua function gets self, name and type,
        /// and its single return value becomes props. Because it is an out parameter, props is
        /// assigned only on the success path; on an exception the caller sees no assignment.
        /// </summary>
        public void __Gen_Delegate_Imp278(object self, object name, out System.Collections.Generic.List<com.melretra.yangyang.protobuf.PropInfo> props, System.Nullable<int> type)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, self);
                translator.PushAny(__gen_L, name);
                // The nullable int goes through the translator's Push overload rather than PushAny
                // or xlua_pushinteger, letting the translator decide how a value-less Nullable is
                // represented.
                translator.Push(__gen_L, type);
                
                // Three pushed arguments and one result. The out parameter has no stack slot.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 3, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // The converted return value is stored into the out parameter before the stack is
                // trimmed.
                props = (System.Collections.Generic.List<com.melretra.yangyang.protobuf.PropInfo>)translator.GetObject(__gen_L, __gen_error + 1, typeof(System.Collections.Generic.List<com.melretra.yangyang.protobuf.PropInfo>));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Sends self and propObj to Lua and writes the single Lua result into the out parameter
        /// propInfo. The method has no return value of its own.
        /// </summary>
        public void __Gen_Delegate_Imp279(object self, object propObj, out com.melretra.yangyang.protobuf.PropInfo propInfo)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, self);
                translator.PushAny(__gen_L, propObj);
                
                // Two arguments in and one result out. The result supplies the out value, not a
                // return value.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 2, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // propInfo is set from index __gen_error+1. The cast throws InvalidCastException
                // if the converted object is not a PropInfo.
                propInfo = (com.melretra.yangyang.protobuf.PropInfo)translator.GetObject(__gen_L, __gen_error + 1, typeof(com.melretra.yangyang.protobuf.PropInfo));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Passes a receiver and an integer property id to Lua and returns the result converted to
        /// PropAttr.
        /// </summary>
        public Sky.Privirex.PropAttr __Gen_Delegate_Imp280(object self, int propId)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, self);
                // propId is pushed as a Lua integer, so Lua-side lookups that compare it with
                // integer keys see an integer, not a float.
                XLua.LuaDLL.Lua.xlua_pushinteger(__gen_L, propId);
                
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 2, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // Converted from the result slot before settop removes it.
                Sky.Privirex.PropAttr __gen_ret_out = (Sky.Privirex.PropAttr)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.PropAttr));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Same call shape as the PropAttr lookup, self plus an integer id, but the result is
        /// converted to PropInfo.
        /// </summary>
        public com.melretra.yangyang.protobuf.PropInfo __Gen_Delegate_Imp281(object self, int propId)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, self);
                XLua.LuaDLL.Lua.xlua_pushinteger(__gen_L, propId);
                
                // Two arguments, one result. Reading at __gen_error+1 relies on that single-result
                // request.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 2, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                com.melretra.yangyang.protobuf.PropInfo __gen_ret_out = (com.melretra.yangyang.protobuf.PropInfo)translator.GetObject(__gen_L, __gen_error + 1, typeof(com.melretra.yangyang.protobuf.PropInfo));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Calls Lua with self and an integer type and returns the result as a list of PropInfo.
        /// </summary>
        public System.Collections.Generic.List<com.melretra.yangyang.protobuf.PropInfo> __Gen_Delegate_Imp282(object self, int type)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, self);
                XLua.LuaDLL.Lua.xlua_pushinteger(__gen_L, type);
                
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 2, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // GetObject is asked for the list type. A nil result casts to null, so callers
                // must allow for a null list.
                System.Collections.Generic.List<com.melretra.yangyang.protobuf.PropInfo> __gen_ret_out = (System.Collections.Generic.List<com.melretra.yangyang.protobuf.PropInfo>)translator.GetObject(__gen_L, __gen_error + 1, typeof(System.Collections.Generic.List<com.melretra.yangyang.protobuf.PropInfo>));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// No-argument call whose Lua result is returned as a ChangeHeadView.
        /// </summary>
        public Sky.Privirex.ChangeHeadView __Gen_Delegate_Imp283()
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                
                // Zero arguments and one result, so the stack grows by just the handler and the
                // function during the call.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 0, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.ChangeHeadView __gen_ret_out = (Sky.Privirex.ChangeHeadView)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.ChangeHeadView));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Sends a receiver to Lua and returns the result as a ChangeHeadCtrl.
        /// </summary>
        public Sky.Privirex.ChangeHeadCtrl __Gen_Delegate_Imp284(object self)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, self);
                
                // One argument and one result. The receiver is consumed by the call, and the
                // result takes the function's slot.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 1, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.ChangeHeadCtrl __gen_ret_out = (Sky.Privirex.ChangeHeadCtrl)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.ChangeHeadCtrl));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// No-argument call returning the Lua result as an EmailView.
        /// </summary>
        public Sky.Privirex.EmailView __Gen_Delegate_Imp285()
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 0, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // Conversion happens while the lock is still held, because the translator reads
                // from the shared stack.
                Sky.Privirex.EmailView __gen_ret_out = (Sky.Privirex.EmailView)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.EmailView));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Sends a receiver to Lua and returns the result as an EmailCtrl.
        /// </summary>
        public Sky.Privirex.EmailCtrl __Gen_Delegate_Imp286(object self)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, self);
                
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 1, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // The cast throws InvalidCastException if the Lua value converts to an object that
                // is not an EmailCtrl.
                Sky.Privirex.EmailCtrl __gen_ret_out = (Sky.Privirex.EmailCtrl)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.EmailCtrl));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// No-argument call returning the Lua result as an IapShopView.
        /// </summary>
        public Sky.Privirex.IapShopView __Gen_Delegate_Imp287()
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 0, 1, __gen_error);
                // On failure the exception leaves through the finally block, so the following
                // conversion and settop are skipped.
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.IapShopView __gen_ret_out = (Sky.Privirex.IapShopView)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.IapShopView));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Sends a receiver to Lua and returns the result as an IapShopCtrl.
        /// </summary>
        public Sky.Privirex.IapShopCtrl __Gen_Delegate_Imp288(object self)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, self);
                
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 1, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.IapShopCtrl __gen_ret_out = (Sky.Privirex.IapShopCtrl)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.IapShopCtrl));
                // Trims the stack back to its height on entry, discarding both the handler and the
                // result that was just converted.
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// No-argument call returning the Lua result as a MainMenuView.
        /// </summary>
        public Sky.Privirex.MainMenuView __Gen_Delegate_Imp289()
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 0, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // The result slot is __gen_error+1 because no arguments were pushed and one result
                // was requested.
                Sky.Privirex.MainMenuView __gen_ret_out = (Sky.Privirex.MainMenuView)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.MainMenuView));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Sends a receiver to Lua and returns the result as a TitleHandler.
        /// </summary>
        public Sky.Privirex.TitleHandler __Gen_Delegate_Imp290(object self)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, self);
                
                // One argument and one result, with errors routed to the handler at __gen_error.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 1, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.TitleHandler __gen_ret_out = (Sky.Privirex.TitleHandler)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.TitleHandler));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// No-argument call returning the Lua result as a PhraseView.
        /// </summary>
        public Sky.Privirex.PhraseView __Gen_Delegate_Imp291()
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 0, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // A missing Lua return value appears as the padded nil here and casts to null.
                Sky.Privirex.PhraseView __gen_ret_out = (Sky.Privirex.PhraseView)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.PhraseView));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Sends a receiver to Lua and returns the result as a PhraseCtrl.
        /// </summary>
        public Sky.Privirex.PhraseCtrl __Gen_Delegate_Imp292(object self)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, self);
                
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 1, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // Converted before settop, because settop would discard this slot.
                Sky.Privirex.PhraseCtrl __gen_ret_out = (Sky.Privirex.PhraseCtrl)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.PhraseCtrl));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// No-argument call returning the Lua result as a PropPackView.
        /// </summary>
        public Sky.Privirex.PropPackView __Gen_Delegate_Imp293()
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                
                // Zero arguments and one result, following the same stack layout as the other
                // no-argument getters.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 0, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.PropPackView __gen_ret_out = (Sky.Privirex.PropPackView)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.PropPackView));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Sends a receiver to Lua and returns the result as a PropPackCtrl.
        /// </summary>
        public Sky.Privirex.PropPackCtrl __Gen_Delegate_Imp294(object self)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, self);
                
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 1, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                // Read from __gen_error+1 and cast. A value of another type throws
                // InvalidCastException while the lock is still held, and the finally block
                // releases it.
                Sky.Privirex.PropPackCtrl __gen_ret_out = (Sky.Privirex.PropPackCtrl)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.PropPackCtrl));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// Sends a receiver to Lua and returns the result as a PropReadyCtrl.
        /// </summary>
        public Sky.Privirex.PropReadyCtrl __Gen_Delegate_Imp295(object self)
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                translator.PushAny(__gen_L, self);
                
                // One argument and one result. If the counts here and in the pushes disagree, the
                // receiver would land in the wrong parameter on the Lua side.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 1, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.PropReadyCtrl __gen_ret_out = (Sky.Privirex.PropReadyCtrl)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.PropReadyCtrl));
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
        
        /// <summary>
        /// No-argument call returning the Lua result as a PropReadyView.
        /// </summary>
        public Sky.Privirex.PropReadyView __Gen_Delegate_Imp296()
        {
            object __gen_lock = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(__gen_lock);
            try
            {
                IntPtr __gen_L = luaEnv.rawL;
                int __gen_error = XLua.LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_getref(__gen_L, luaReference);
                
                // Like every method here, the handler index from load_error_func anchors the error
                // handler, the result slot and the final stack height.
                int __gen_ret = XLua.LuaDLL.Lua.lua_pcall(__gen_L, 0, 1, __gen_error);
                if (__gen_ret != 0)
                    luaEnv.ThrowExceptionFromError(__gen_error - 1);
                Sky.Privirex.PropReadyView __gen_ret_out = (Sky.Privirex.PropReadyView)translator.GetObject(__gen_L, __gen_error + 1, typeof(Sky.Privirex.PropReadyView));
                // Restores the stack height from entry, so repeated calls do not accumulate values
                // on the shared Lua stack.
                XLua.LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
                return __gen_ret_out;
            }
            finally
            {
                System.Threading.Monitor.Exit(__gen_lock);
            }
        }
    }
}
