/*
 * Each method runs one Lua function, held by luaReference, as a typed C# call and turns its single
 * result, or nothing, back into a C# value. Every method follows the same sequence while holding
 * luaEnv.luaEnvLock: load the error handler from errorFuncRef, push the function with lua_getref,
 * push the arguments in parameter order, run lua_pcall with that handler, read any result from
 * slot errFunc + 1, then cut the stack back to errFunc - 1. Primitive values go through direct
 * LuaAPI push and read calls, while objects, Vector3 values and object results go through
 * luaEnv.translator. The only state the methods share is the Lua environment, its raw state and
 * its lock.
 */
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Passes one object argument, asks for one result and converts it to a list of the named
        /// item type. Every method here locks the same luaEnv.luaEnvLock, so Lua calls from
        /// different threads run one at a time. C# locks are re-entrant, so the same thread can
        /// come back in if the Lua function calls into C#.
        /// </summary>
        public System.Collections.Generic.List<Sky.Privirex.WordsItemInfo> __Gen_Delegate_Imp356(object self)
        {
            // Held for the whole sequence because all steps share one Lua stack; another thread
            // pushing in between would shift the slots that errFunc refers to.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // errFunc is the stack slot of the error handler. The called function is pushed
                // right above it, so the result lands at errFunc + 1, and errFunc - 1 is the
                // height the stack is cut back to afterwards.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // The function must go on the stack before its arguments, because lua_pcall finds
                // the function just below the nargs values.
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // With 1 argument and 1 result, lua_pcall pops the function and the argument and
                // leaves exactly one value. If the Lua function returned nothing, that value is
                // nil. On error it returns a nonzero status instead.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // A nonzero status means the Lua function raised an error; the error path gets
                // errFunc - 1, the height the stack is meant to return to.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The explicit cast throws InvalidCastException if GetObject hands back an object
                // that is not this list type.
                System.Collections.Generic.List<Sky.Privirex.WordsItemInfo> __gen_ret = (System.Collections.Generic.List<Sky.Privirex.WordsItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sky.Privirex.WordsItemInfo>));
                // Worked example: with errFunc at 6, the function sat at 7 and the argument at 8.
                // After the call the result is at 7, and setting the top to 5 clears slot 6 and
                // everything above it. Without this step each call would leave the handler and
                // result behind.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments, so lua_pcall is told 0 arguments and 1 result, and the one returned
        /// value is converted to the handler type.
        /// </summary>
        public Sky.Privirex.ShareHandler __Gen_Delegate_Imp357()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // Here the function sits at errFunc + 1 with nothing above it, and after the call
                // its single result takes that same slot.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.ShareHandler __gen_ret = (Sky.Privirex.ShareHandler)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ShareHandler));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same zero-argument shape as the method above, with the single result converted through
        /// the translator to the prop type.
        /// </summary>
        public Sky.Privirex.inGame_prop __Gen_Delegate_Imp358()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.inGame_prop __gen_ret = (Sky.Privirex.inGame_prop)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.inGame_prop));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes the bool directly and never fetches the translator, because both the argument and
        /// the result are primitive.
        /// </summary>
        public bool __Gen_Delegate_Imp359(bool isplayer)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushboolean(L, isplayer);
                
                // 1 argument, the bool, and 1 result.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                // lua_toboolean follows Lua truth rules: nil and false give false, and every other
                // value, including the number 0, gives true. So a Lua function that returns
                // nothing yields false here.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a bool and an int as two arguments and asks for no result, so nothing is read
        /// back and only the stack reset follows the call.
        /// </summary>
        public void __Gen_Delegate_Imp360(bool isplayer, int lineid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushboolean(L, isplayer);
                LuaAPI.xlua_pushinteger(L, lineid);
                
                // With nresults 0, lua_pcall itself discards any values the Lua function returns.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // No result slot is left, so this only removes the handler slot and restores the
                // height errFunc - 1.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same shape as the bool-and-int method above, but the long id goes through lua_pushint64,
        /// while lineid uses the int push.
        /// </summary>
        public void __Gen_Delegate_Imp361(long playerid, int lineid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, playerid);
                LuaAPI.xlua_pushinteger(L, lineid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same shape as the list getter at the top: one object argument through PushAny, one
        /// result through GetObject and a cast to the sheep type.
        /// </summary>
        public Sky.Privirex.sheep __Gen_Delegate_Imp362(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.sheep __gen_ret = (Sky.Privirex.sheep)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheep));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a Vector3 struct, so the result is read with translator.Get into an out variable
        /// rather than through GetObject and a cast.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp363(object self, object _sheep)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                // _sheep is pushed after self, so it is the second argument the Lua function
                // receives; nargs is 2 to match.
                translator.PushAny(L, _sheep);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // translator.Get fills __gen_ret from slot errFunc + 1. It must run before
                // lua_settop, which removes that slot.
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three object arguments are pushed in parameter order, so the Lua function receives self
        /// first, then Tsheep, then curCard; nargs is 3 to match.
        /// </summary>
        public Sky.Privirex.sheep __Gen_Delegate_Imp364(object self, object Tsheep, object curCard)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, Tsheep);
                translator.PushAny(L, curCard);
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.sheep __gen_ret = (Sky.Privirex.sheep)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheep));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Both arguments are primitive and pushed directly. The translator is still fetched,
        /// because the result is an object that GetObject converts.
        /// </summary>
        public Sky.Privirex.list __Gen_Delegate_Imp365(bool isplayer, int lineid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushboolean(L, isplayer);
                LuaAPI.xlua_pushinteger(L, lineid);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.list __gen_ret = (Sky.Privirex.list)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.list));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an int id and returns the Lua result as a string read with lua_tostring, again
        /// without the translator.
        /// </summary>
        public string __Gen_Delegate_Imp366(int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, id);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                // Under Lua C API rules, a number result is converted to its string form here, and
                // a string result is read as is.
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero arguments, one result converted to the round type.
        /// </summary>
        public Sky.Privirex.matchRound __Gen_Delegate_Imp367()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.matchRound __gen_ret = (Sky.Privirex.matchRound)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.matchRound));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument, one result converted to a list of buffs; a result of any other type
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public System.Collections.Generic.List<Sky.Privirex.Buff> __Gen_Delegate_Imp368(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<Sky.Privirex.Buff> __gen_ret = (System.Collections.Generic.List<Sky.Privirex.Buff>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Sky.Privirex.Buff>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the state machine typed by GameMode. The type given to GetObject and the cast
        /// must name this same closed generic type, since a state machine over a different enum is
        /// a distinct type.
        /// </summary>
        public MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameMode> __Gen_Delegate_Imp369(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameMode> __gen_ret = (MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameMode>)translator.GetObject(L, errFunc + 1, typeof(MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameMode>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Matches the GameMode variant above except that the state machine's type argument is
        /// GameStates.
        /// </summary>
        public MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameStates> __Gen_Delegate_Imp370(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameStates> __gen_ret = (MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameStates>)translator.GetObject(L, errFunc + 1, typeof(MonsterLove.StateMachine.StateMachine<Sky.Privirex.GameStates>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero arguments, one result converted to the manager type.
        /// </summary>
        public Sky.Privirex.gameManager __Gen_Delegate_Imp371()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.gameManager __gen_ret = (Sky.Privirex.gameManager)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.gameManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes seven arguments in the declared order, each by its own route: objects via
        /// PushAny, ints via xlua_pushinteger, the Vector3 via PushUnityEngineVector3 and the bool
        /// via lua_pushboolean. The count 7 in lua_pcall must match the number of pushes, or the
        /// call would take the wrong slots as the function and its arguments.
        /// </summary>
        public void __Gen_Delegate_Imp372(object self, int teamID, UnityEngine.Vector3 worldPosition, object score, object list, int direct, bool isCombo)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, teamID);
                // The Vector3 has its own push method, because PushAny takes object and passing
                // the struct there would box it.
                translator.PushUnityEngineVector3(L, worldPosition);
                translator.PushAny(L, score);
                translator.PushAny(L, list);
                LuaAPI.xlua_pushinteger(L, direct);
                LuaAPI.lua_pushboolean(L, isCombo);
                
                // Requests 0 results, so the call is made only for what the Lua function does.
                int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Spreads the int array into separate Lua arguments rather than passing it as one value,
        /// so the Lua function sees self, isScore, then each id in order.
        /// </summary>
        public void __Gen_Delegate_Imp373(object self, bool isScore, int[] sheepid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.lua_pushboolean(L, isScore);
                
                // Each element gets its own stack slot; a null array throws NullReferenceException
                // at sheepid.Length.
                for (int __gen_i = 0; __gen_i < sheepid.Length; ++__gen_i) {
                    LuaAPI.xlua_pushinteger(L, sheepid[__gen_i]);
                }
                
                // The argument count grows with the array: for sheepid {4, 7} it is 2 + 2 = 4, and
                // for an empty array only self and isScore are passed, 2 in all.
                int __gen_error = LuaAPI.lua_pcall(L, 2 + sheepid.Length, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an object and a long, and reads the single result back as an int with
        /// xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp374(object self, long userid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.lua_pushint64(L, userid);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                // Read before lua_settop, since that call removes the result slot.
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same arguments as the int-returning method above, but the result is an object converted
        /// through GetObject and cast to the card controller type.
        /// </summary>
        public Sky.Privirex.sheepCardCtrl __Gen_Delegate_Imp375(object self, long userid)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.lua_pushint64(L, userid);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.sheepCardCtrl __gen_ret = (Sky.Privirex.sheepCardCtrl)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheepCardCtrl));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes self, an int score and a Vector3 position, three arguments in all, with no result
        /// requested.
        /// </summary>
        public void __Gen_Delegate_Imp376(object self, int score, UnityEngine.Vector3 pos)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushinteger(L, score);
                translator.PushUnityEngineVector3(L, pos);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Pushes self, the long through the 64-bit push and a bool: three arguments and no result.
        /// </summary>
        public void __Gen_Delegate_Imp377(object self, long tempTime, bool netSequence)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.lua_pushint64(L, tempTime);
                LuaAPI.lua_pushboolean(L, netSequence);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Zero arguments, one result converted to the loading view type.
        /// </summary>
        public Sky.Privirex.LoadingView __Gen_Delegate_Imp378()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.LoadingView __gen_ret = (Sky.Privirex.LoadingView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.LoadingView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The float goes to Lua as a number via lua_pushnumber, while name is an object and goes
        /// through PushAny like self.
        /// </summary>
        public void __Gen_Delegate_Imp379(object self, object name, float num1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, name);
                LuaAPI.lua_pushnumber(L, num1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The uint is pushed with its own xlua_pushuint call, not the int push used for int
        /// parameters elsewhere here.
        /// </summary>
        public void __Gen_Delegate_Imp380(object self, uint temp)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                LuaAPI.xlua_pushuint(L, temp);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two object arguments, one result converted to a list of mode info messages.
        /// </summary>
        public System.Collections.Generic.List<com.melretra.yangyang.protobuf.ModeInfo> __Gen_Delegate_Imp381(object self, object info)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                translator.PushAny(L, info);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<com.melretra.yangyang.protobuf.ModeInfo> __gen_ret = (System.Collections.Generic.List<com.melretra.yangyang.protobuf.ModeInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<com.melretra.yangyang.protobuf.ModeInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument, one result converted to a single mode info message.
        /// </summary>
        public com.melretra.yangyang.protobuf.ModeInfo __Gen_Delegate_Imp382(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                com.melretra.yangyang.protobuf.ModeInfo __gen_ret = (com.melretra.yangyang.protobuf.ModeInfo)translator.GetObject(L, errFunc + 1, typeof(com.melretra.yangyang.protobuf.ModeInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero arguments, one result converted to the choose view type.
        /// </summary>
        public Sky.Privirex.ModelChooseView __Gen_Delegate_Imp383()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.ModelChooseView __gen_ret = (Sky.Privirex.ModelChooseView)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.ModelChooseView));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A third state machine getter, typed by SheepStates; apart from that type argument it
        /// matches the GameMode and GameStates versions.
        /// </summary>
        public MonsterLove.StateMachine.StateMachine<Sky.Privirex.SheepStates> __Gen_Delegate_Imp384(object self)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, self);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MonsterLove.StateMachine.StateMachine<Sky.Privirex.SheepStates> __gen_ret = (MonsterLove.StateMachine.StateMachine<Sky.Privirex.SheepStates>)translator.GetObject(L, errFunc + 1, typeof(MonsterLove.StateMachine.StateMachine<Sky.Privirex.SheepStates>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes an int id directly but still fetches the translator, because the result is
        /// converted to the sheep type through GetObject.
        /// </summary>
        public Sky.Privirex.sheep __Gen_Delegate_Imp385(int id)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, id);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Sky.Privirex.sheep __gen_ret = (Sky.Privirex.sheep)translator.GetObject(L, errFunc + 1, typeof(Sky.Privirex.sheep));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        

    }
}
