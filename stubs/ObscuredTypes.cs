// Stand-in for Anti-Cheat Toolkit's obscured types: each value is held combined with a random key
// of its own and given back plain when read.
using System;
using System.Linq;

namespace CodeStage.AntiCheat.ObscuredTypes;

public struct ObscuredInt
{
	private readonly int m_key, m_hidden;
	private ObscuredInt(int value) { m_key = Random.Shared.Next(); m_hidden = value ^ m_key; }
	public static implicit operator ObscuredInt(int value) => new ObscuredInt(value);
	public static implicit operator int(ObscuredInt value) => value.m_hidden ^ value.m_key;
}

public struct ObscuredBool
{
	private ObscuredInt m_value;
	public static implicit operator ObscuredBool(bool value) => new ObscuredBool { m_value = value ? 1 : 0 };
	public static implicit operator bool(ObscuredBool value) => value.m_value != 0;
}

public struct ObscuredString
{
	private readonly char m_key;
	private readonly string m_hidden;
	private ObscuredString(string value) { m_key = (char)Random.Shared.Next(1, char.MaxValue); m_hidden = Mask(value, m_key); }
	private static string Mask(string value, char key) => new string(value.Select(c => (char)(c ^ key)).ToArray());
	public static implicit operator ObscuredString(string value) => new ObscuredString(value);
	public static implicit operator string(ObscuredString value) => Mask(value.m_hidden, value.m_key);
}
