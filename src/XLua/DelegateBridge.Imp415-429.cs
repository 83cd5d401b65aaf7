/*
 * Lets C# code call one referenced Lua function as a typed method, with one method per delegate
 * signature. Every method runs the same sequence under the Lua environment's lock: push the error
 * handler, push the referenced function, push the arguments, make a protected call that expects
 * one result, convert that result to the C# return type, then reset the stack. The lock serializes
 * use of the shared raw Lua state. The stack index returned for the error handler anchors every
 * later offset: the result is read at errFunc + 1 and the stack is cut back to errFunc - 1. Array
 * parameters are spread into separate Lua arguments rather than passed as one table.
 */
using System;
using System.Collections.Generic;
using XLua;

namespace XLua
{
    public partial class DelegateBridge
    {
	    /// <summary>
	    /// Calls the function with key followed by each array element as its own integer argument.
	    /// For key k and intArray {4, 7, 9}, the Lua side receives (k, 4, 7, 9) and lua_pcall is
	    /// told 1 + 3 = 4 arguments. An empty array sends only the key.
	    /// </summary>
	    public Boolean __Gen_Delegate_Imp415(object key, int[] intArray)
        {
			// Held for the whole push, call and pop sequence so no other thread can interleave
			// values on the shared Lua stack.
			lock (luaEnv.luaEnvLock)
			{
			System.IntPtr L = luaEnv.rawL;
            // Pushes the error handler and returns its stack index. Every later position is
            // measured from it, so this must come before the function and arguments are pushed.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                // The function sits just above the handler at errFunc + 1, which is where
                // lua_pcall leaves its single result.
                LuaDLL.Lua.lua_getref(L, luaReference);
            ObjectTranslator translator_ = luaEnv.translator;
                // The key goes through the translator because its runtime type is not known here.
                translator_.PushAny(L, key);
                for(int i = 0; i < intArray.Length; i++) {
                    LuaDLL.Lua.xlua_pushinteger(L, intArray[i]);
                }
                
			
                // The argument count must match exactly what was pushed above; otherwise lua_pcall
                // would treat the wrong slot as the function.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + intArray.Length, 1, errFunc);
                // On failure the error is raised as a C# exception; errFunc - 1 is the stack
                // height from before the handler was pushed.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
			
                // Uses Lua truthiness, where only nil and false become false, so a Lua return of 0
                // or an empty string yields true.
                bool __gen_ret =  LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                    
                // Drops both the result and the handler, returning the stack to its height on
                // entry. The value was already copied into a C# local, so nothing still needs the
                // slot.
                LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
			   
			}
			
        }
	    /// <summary>
	    /// Passes only key and converts the single Lua result to an int array through the
	    /// translator. If the object returned is not an int[] or null, the cast throws.
	    /// </summary>
	    public int[] __Gen_Delegate_Imp416(object key)
        {
			lock (luaEnv.luaEnvLock)
			{
			System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
            ObjectTranslator translator_ = luaEnv.translator;
                translator_.PushAny(L, key);
                
			
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
			
                // Must run before lua_settop below, which discards the result slot.
                int[] __gen_ret = (int[])translator_.GetObject(L, errFunc + 1, typeof(int[]));
                    
                LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
			   
			}
			
        }
      /// <summary>
      /// Passes key, defaultValue and defaultSize as three fixed arguments, so lua_pcall always
      /// receives a count of 3. The result is read back as an int array.
      /// </summary>
      public int[] __Gen_Delegate_Imp417(object key, int defaultValue, int defaultSize)
    {
        lock (luaEnv.luaEnvLock)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            ObjectTranslator translator_ = luaEnv.translator;
            translator_.PushAny(L, key);
            LuaDLL.Lua.xlua_pushinteger(L, defaultValue);
            LuaDLL.Lua.xlua_pushinteger(L, defaultSize);



            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            int[] __gen_ret = (int[])translator_.GetObject(L, errFunc + 1, typeof(int[]));

            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;

        }

    }
	    /// <summary>
	    /// Same pattern as the integer overload, but each float is pushed with lua_pushnumber,
	    /// which widens it to a double. For floatArray {0.5f, 2f}, the call gets 3 arguments.
	    /// </summary>
	    public bool __Gen_Delegate_Imp418(object key, float[] floatArray)
        {
			lock (luaEnv.luaEnvLock)
			{
			System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
            ObjectTranslator translator_ = luaEnv.translator;
                translator_.PushAny(L, key);
                for(int i = 0; i < floatArray.Length; i++) {
                    LuaDLL.Lua.lua_pushnumber(L, floatArray[i]);
                }
                
			
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + floatArray.Length, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
			
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                    
                LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
			   
			}
			
        }
	    /// <summary>
	    /// Passes only key and returns the Lua result converted to a float array through the
	    /// translator.
	    /// </summary>
	    public float[] __Gen_Delegate_Imp419(object key)
        {
			lock (luaEnv.luaEnvLock)
			{
			System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
            ObjectTranslator translator_ = luaEnv.translator;
                translator_.PushAny(L, key);
                
			
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
			
                float[] __gen_ret = (float[])translator_.GetObject(L, errFunc + 1, typeof(float[]));
                    
                LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
			   
			}
			
        }
    /// <summary>
    /// defaultValue goes in as a Lua number while defaultSize stays an integer, giving three fixed
    /// arguments.
    /// </summary>
    public float[] __Gen_Delegate_Imp420(object key, float defaultValue, int defaultSize)
    {
        lock (luaEnv.luaEnvLock)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            ObjectTranslator translator_ = luaEnv.translator;
            translator_.PushAny(L, key);
            LuaDLL.Lua.lua_pushnumber(L, defaultValue);
            LuaDLL.Lua.xlua_pushinteger(L, defaultSize);



            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            float[] __gen_ret = (float[])translator_.GetObject(L, errFunc + 1, typeof(float[]));

            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;

        }

    }
	    /// <summary>
	    /// The separator comes before the strings, hence 2 + stringArray.Length arguments. For a
	    /// comma separator and {"a", "b"}, the Lua side receives (key, 44, "a", "b").
	    /// </summary>
	    public bool __Gen_Delegate_Imp421(object key, char separator, string[] stringArray)
        {
			lock (luaEnv.luaEnvLock)
			{
			System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
            ObjectTranslator translator_ = luaEnv.translator;
                translator_.PushAny(L, key);
                // A char converts implicitly to its UTF-16 code unit, so Lua sees a number, not a
                // one-character string.
                LuaDLL.Lua.xlua_pushinteger(L, separator);
                for(int i = 0; i < stringArray.Length; i++) {
                    LuaDLL.Lua.lua_pushstring(L, stringArray[i]);
                }
                
			
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + stringArray.Length, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
			
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                    
                LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
			   
			}
			
        }
	    /// <summary>
	    /// Same as the separator variant but with only key before the spread strings, so the count
	    /// is 1 + stringArray.Length.
	    /// </summary>
	    public bool __Gen_Delegate_Imp422(object key, string[] stringArray)
        {
			lock (luaEnv.luaEnvLock)
			{
			System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
            ObjectTranslator translator_ = luaEnv.translator;
                translator_.PushAny(L, key);
                for(int i = 0; i < stringArray.Length; i++) {
                    LuaDLL.Lua.lua_pushstring(L, stringArray[i]);
                }
                
			
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + stringArray.Length, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
			
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                    
                LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
			   
			}
			
        }
	    /// <summary>
	    /// Sends key and the separator's code unit as two arguments, then reads the result back as
	    /// a string array.
	    /// </summary>
	    public string[] __Gen_Delegate_Imp423(object key, char separator)
        {
			lock (luaEnv.luaEnvLock)
			{
			System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
            ObjectTranslator translator_ = luaEnv.translator;
                translator_.PushAny(L, key);
                LuaDLL.Lua.xlua_pushinteger(L, separator);
                
			
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
			
                string[] __gen_ret = (string[])translator_.GetObject(L, errFunc + 1, typeof(string[]));
                    
                LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
			   
			}
			
        }
	    /// <summary>
	    /// Passes only key and converts the result to a string array through the translator.
	    /// </summary>
	    public string[] __Gen_Delegate_Imp424(object key)
        {
			lock (luaEnv.luaEnvLock)
			{
			System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
            ObjectTranslator translator_ = luaEnv.translator;
                translator_.PushAny(L, key);
                
			
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
			
                string[] __gen_ret = (string[])translator_.GetObject(L, errFunc + 1, typeof(string[]));
                    
                LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
			   
			}
			
        }
	    /// <summary>
	    /// Pushes four fixed arguments in the order key, separator code, defaultValue, defaultSize.
	    /// defaultValue goes through PushAny, like key, so its Lua form follows its runtime type.
	    /// </summary>
	    public string[] __Gen_Delegate_Imp425(object key, char separator, object defaultValue, int defaultSize)
        {
			lock (luaEnv.luaEnvLock)
			{
			System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
            ObjectTranslator translator_ = luaEnv.translator;
                translator_.PushAny(L, key);
                LuaDLL.Lua.xlua_pushinteger(L, separator);
                translator_.PushAny(L, defaultValue);
                LuaDLL.Lua.xlua_pushinteger(L, defaultSize);
                
			
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
			
                string[] __gen_ret = (string[])translator_.GetObject(L, errFunc + 1, typeof(string[]));
                    
                LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
			   
			}
			
        }
	    /// <summary>
	    /// As the previous method without the separator, so the argument count drops to 3.
	    /// </summary>
	    public string[] __Gen_Delegate_Imp426(object key, object defaultValue, int defaultSize)
        {
			lock (luaEnv.luaEnvLock)
			{
			System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
            ObjectTranslator translator_ = luaEnv.translator;
                translator_.PushAny(L, key);
                translator_.PushAny(L, defaultValue);
                LuaDLL.Lua.xlua_pushinteger(L, defaultSize);
                
			
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
			
                string[] __gen_ret = (string[])translator_.GetObject(L, errFunc + 1, typeof(string[]));
                    
                LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
			   
			}
			
        }

	    /// <summary>
	    /// Pushes the 64-bit id as one argument and reads the result straight off the stack as a
	    /// string. No translator is fetched because no object conversion happens in either
	    /// direction.
	    /// </summary>
	    public System.String __Gen_Delegate_Imp427(System.Int64 id)
        {
			lock (luaEnv.luaEnvLock)
			{
			System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushint64(L, id);
                
			
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
			
                // Read before lua_settop below, which discards the result slot.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                    
                LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
			   
			}
			
        }
		
	    /// <summary>
	    /// The translator fetched here is used only for the result, converting the Lua value to a
	    /// PlayerInfo. The single argument is a plain 64-bit integer.
	    /// </summary>
	    public com.melretra.yangyang.protobuf.PlayerInfo __Gen_Delegate_Imp428(System.Int64 info)
        {
			lock (luaEnv.luaEnvLock)
			{
			System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
            ObjectTranslator translator_ = luaEnv.translator;
                LuaDLL.Lua.lua_pushint64(L, info);
                
			
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
			
                com.melretra.yangyang.protobuf.PlayerInfo __gen_ret = (com.melretra.yangyang.protobuf.PlayerInfo)translator_.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.PlayerInfo));
                    
                LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
			   
			}
			
        }
		
		/// <summary>
		/// Takes the 64-bit score as the only argument and converts the Lua result into a
		/// dictionary from string keys to object values through the translator.
		/// </summary>
		public System.Collections.Generic.Dictionary<System.String,System.Object> __Gen_Delegate_Imp429(System.Int64 score)
        {
			lock (luaEnv.luaEnvLock)
			{
			System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
            ObjectTranslator translator_ = luaEnv.translator;
                LuaDLL.Lua.lua_pushint64(L, score);
                
			
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
			
                System.Collections.Generic.Dictionary<System.String,System.Object> __gen_ret = (System.Collections.Generic.Dictionary<System.String,System.Object>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<System.String,System.Object>));
                    
                LuaDLL.Lua.lua_settop(L, errFunc-1);
                return __gen_ret;
			   
			}
			
        }
    }
}
