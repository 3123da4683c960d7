// Stand-in for the ToLua runtime, handing on to KeraLua's real Lua 5.4.
using System;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface;

public delegate int LuaCSFunction(IntPtr L);

public class MonoPInvokeCallbackAttribute : Attribute
{
	public MonoPInvokeCallbackAttribute(Type type) { }
}

public class LuaState : IDisposable
{
	// Builds the enum's table t from its functions and, behind __index, the getters of its values.
	private const string EndEnumChunk = "local t, getters, space, name = ... " +
		"_G[space] = _G[space] or {} " +
		"_G[space][name] = setmetatable(t, {__index = function(_, k) local get = getters[k] return get and get() end})";
	private readonly Lua m_lua = new Lua();
	private readonly List<LuaFunction> m_functions = new List<LuaFunction>();
	private Type m_enum;

	public void BeginEnum(Type type)
	{
		m_enum = type;
		m_lua.NewTable();
		m_lua.NewTable();
	}

	public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
	{
		// The setter is ignored and only the getter is registered, unlike ToLua, which registers
		// both.
		Push(get);
		m_lua.SetField(-2, name);
	}

	public void RegFunction(string name, LuaCSFunction func)
	{
		Push(func);
		m_lua.SetField(-3, name);
	}

	public void EndEnum()
	{
		m_lua.LoadString(EndEnumChunk);
		m_lua.Insert(-3);
		m_lua.PushString(m_enum.Namespace);
		m_lua.PushString(m_enum.Name);
		m_lua.Call(4, 0);
	}

	public void DoString(string chunk)
	{
		if (m_lua.DoString(chunk))
		{
			string message = m_lua.ToString(-1);
			m_lua.Pop(1);
			throw new Exception(message);
		}
	}

	public void Dispose() { m_lua.Dispose(); }

	private void Push(LuaCSFunction func)
	{
		LuaFunction function = new LuaFunction(func);
		m_functions.Add(function);
		m_lua.PushCFunction(function);
	}
}

public static class ToLua
{
	/// <summary>
	/// Pushes the enum's name as a Lua string, where ToLua pushes an enum object.
	/// </summary>
	public static void Push(IntPtr L, Enum value) { Lua.FromIntPtr(L).PushString(value.ToString()); }
}

public static class LuaDLL
{
	public static double lua_tonumber(IntPtr L, int idx) => Lua.FromIntPtr(L).ToNumber(idx);
}
