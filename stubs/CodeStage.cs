// Stand-in for CodeStage's Anti-Cheat Toolkit: values kept XOR-ed with a random key per value, so
// the plain number or text is not in memory, and prefs saved in that hidden form.
using System;
using System.Text;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	internal static class Keys
	{
		private static readonly System.Random rng = new System.Random();

		internal static int Next()
		{
			return rng.Next(1, int.MaxValue);
		}
	}

	public struct ObscuredInt
	{
		private readonly int key;
		private readonly int hidden;

		private ObscuredInt(int value)
		{
			key = Keys.Next();
			hidden = value ^ key;
		}

		public static implicit operator ObscuredInt(int value)
		{
			return new ObscuredInt(value);
		}

		public static implicit operator int(ObscuredInt value)
		{
			return value.hidden ^ value.key;
		}

		public static ObscuredInt operator ++(ObscuredInt value)
		{
			return new ObscuredInt((int)value + 1);
		}

		public override string ToString()
		{
			return ((int)this).ToString();
		}

		public string ToString(string format)
		{
			return ((int)this).ToString(format);
		}
	}

	public struct ObscuredFloat
	{
		private readonly int key;
		private readonly int hidden;

		private ObscuredFloat(float value)
		{
			key = Keys.Next();
			hidden = BitConverter.SingleToInt32Bits(value) ^ key;
		}

		public static implicit operator ObscuredFloat(float value)
		{
			return new ObscuredFloat(value);
		}

		public static implicit operator float(ObscuredFloat value)
		{
			return BitConverter.Int32BitsToSingle(value.hidden ^ value.key);
		}

		public override string ToString()
		{
			return ((float)this).ToString();
		}
	}

	public struct ObscuredString
	{
		private readonly char key;
		private readonly char[] hidden;

		private ObscuredString(string value)
		{
			key = (char)Keys.Next();
			hidden = value.ToCharArray();
			for (int i = 0; i < hidden.Length; i++) hidden[i] ^= key;
		}

		public static implicit operator ObscuredString(string value)
		{
			return value == null ? new ObscuredString() : new ObscuredString(value);
		}

		public static implicit operator string(ObscuredString value)
		{
			if (value.hidden == null) return null;
			char[] plain = (char[])value.hidden.Clone();
			for (int i = 0; i < plain.Length; i++) plain[i] ^= value.key;
			return new string(plain);
		}

		public override string ToString()
		{
			return (string)this;
		}
	}

	/// <summary>PlayerPrefs whose values are saved XOR-ed with a random byte kept in front of them.</summary>
	public static class ObscuredPrefs
	{
		public static int GetInt(string key, int defaultValue)
		{
			string value = GetString(key, null);
			return value == null ? defaultValue : int.Parse(value);
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}

		public static string GetString(string key, string defaultValue)
		{
			string saved = PlayerPrefs.GetString(key, null);
			if (saved == null) return defaultValue;
			byte[] data = Convert.FromBase64String(saved);
			for (int i = 1; i < data.Length; i++) data[i] ^= data[0];
			return Encoding.UTF8.GetString(data, 1, data.Length - 1);
		}

		public static void SetString(string key, string value)
		{
			byte[] plain = Encoding.UTF8.GetBytes(value);
			byte[] data = new byte[plain.Length + 1];
			data[0] = (byte)Keys.Next();
			for (int i = 0; i < plain.Length; i++) data[i + 1] = (byte)(plain[i] ^ data[0]);
			PlayerPrefs.SetString(key, Convert.ToBase64String(data));
		}
	}
}
