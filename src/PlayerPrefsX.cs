using UnityEngine;

// PlayerPrefs for the types PlayerPrefs lacks: a long is kept as two ints, key_lowBits and key_highBits
public class PlayerPrefsX
{
	public static void SetLong(string key, long value)
	{
		int lowBits = (int)(value & 0xFFFFFFFFL);
		int highBits = (int)(value >> 32);

		PlayerPrefs.SetInt(key + "_lowBits", lowBits);
		PlayerPrefs.SetInt(key + "_highBits", highBits);
	}

	public static long GetLong(string key)
	{
		int lowBits = PlayerPrefs.GetInt(key + "_lowBits");
		int highBits = PlayerPrefs.GetInt(key + "_highBits");

		ulong value = (uint)highBits;
		value = value << 32;
		return (long)(value | (ulong)(uint)lowBits);
	}
}
