/*
 * Exposes the UnityEngine.BlendWeights enum to Lua: Register adds three read-only values and an
 * IntToEnum function to the given LuaState, and each callback pushes one enum value onto the Lua
 * stack.
 */
using System;

public class UnityEngine_BlendWeightsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.BlendWeights));
		L.RegVar("OneBone", new LuaInterface.LuaCSFunction(get_OneBone), null);
		L.RegVar("TwoBones", new LuaInterface.LuaCSFunction(get_TwoBones), null);
		L.RegVar("FourBones", new LuaInterface.LuaCSFunction(get_FourBones), null);
		L.RegFunction("IntToEnum", new LuaInterface.LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_OneBone(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.BlendWeights.OneBone);
		// Returning 1 tells Lua that the callback pushed one result.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TwoBones(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.BlendWeights.TwoBones);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_FourBones(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.BlendWeights.FourBones);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number arrives as a double, and the cast truncates toward zero, so 2.7 becomes
		// 2.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// There is no range check, so an integer with no named member still becomes a BlendWeights
		// value.
		UnityEngine.BlendWeights o = (UnityEngine.BlendWeights)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
