/*
 * Produces pseudo-random integers and doubles from a 624-word Mersenne Twister state. Constructors
 * and Reseed fill that state either from one seed or by mixing in a key array. When no key is
 * given, the key is eight words from the cryptographic provider. GenerateUInt32 regenerates all
 * 624 words once they are used up and tempers each word it returns. Every public Next method turns
 * one or two of those 32-bit outputs into its own range, so all of them advance the same shared
 * sequence.
 */
using System;
using System.Security.Cryptography;

public sealed class DataStore {
	/// <summary>
	/// Equals 1/(2^32 - 1), so the largest 32-bit output maps to exactly 1.0.
	/// </summary>
	private const double ClosedScale = 2.3283064370807974E-10;

	/// <summary>
	/// Equals 2^-32, so scaled outputs stay below 1.0.
	/// </summary>
	private const double OpenScale = 2.3283064365386963E-10;

	private uint[] mag01 = new uint[] { 0u, 2567483615u };

	private uint[] state = new uint[624];

	/// <summary>
	/// Position of the next word to return. Reaching 624 means the block must be regenerated, and
	/// 625 marks a state that was never seeded.
	/// </summary>
	private int index = 625;

	public DataStore() {
		uint[] key = DataStore.CreateRandomKey();
		this.InitByArray(key, (uint)key.Length);
	}

	public DataStore(int seed) {
		this.InitGenRand((uint)seed);
	}

	public DataStore(int[] seeds) {
		uint[] array = new uint[seeds.Length];
		for (int i = 0; i < seeds.Length; i++) {
			array[i] = (uint)seeds[i];
		}
		this.InitByArray(array, (uint)array.Length);
	}

	public static int GetMaxValue() {
		return int.MaxValue;
	}

	public int NextInt() {
		return this.GenerateInt31();
	}

	public int NextBelow(int max) {
		// The upper bound is exclusive. A max of 0 becomes NextBetween(0, -1), which swaps to the
		// range -1 to 0.
		return this.NextBetween(0, max - 1);
	}

	public int NextBetween(int min, int max) {
		if (min > max) {
			int num = max;
			max = min;
			min = num;
		}
		// Maps a [0, 1) draw onto the inclusive range. For 3 and 5 the span is 3, so a draw of 0.9
		// gives floor(2.7 + 3) = 5.
		return (int)Math.Floor((max - min + 1) * this.GenerateHalfOpen() + min);
	}

	public float NextSingle() {
		return (float)this.GenerateHalfOpen();
	}

	public float NextSingle(bool includeOne) {
		if (includeOne) {
			return (float)this.GenerateClosed();
		}
		return (float)this.GenerateHalfOpen();
	}

	public float NextSingleOpen() {
		return (float)this.GenerateOpen();
	}

	public double NextDouble() {
		return this.GenerateHalfOpen();
	}

	public double NextDouble(bool includeOne) {
		if (includeOne) {
			return this.GenerateClosed();
		}
		return this.GenerateHalfOpen();
	}

	public double NextDoubleOpen() {
		return this.GenerateOpen();
	}

	public double NextDoubleFull() {
		return this.GenerateRes53();
	}

	public void Reseed() {
		uint[] key = DataStore.CreateRandomKey();
		this.InitByArray(key, (uint)key.Length);
	}

	public void Reseed(int seed) {
		this.InitGenRand((uint)seed);
	}

	public void Reseed(int[] seeds) {
		uint[] array = new uint[seeds.Length];
		for (int i = 0; i < seeds.Length; i++) {
			array[i] = (uint)seeds[i];
		}
		this.InitByArray(array, (uint)array.Length);
	}

	private static uint[] CreateRandomKey() {
		byte[] bytes = new byte[32];
		using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider()) {
			rng.GetBytes(bytes);
		}
		uint[] key = new uint[8];
		// Copies the 32 random bytes into eight 32-bit words in the platform's byte order.
		Buffer.BlockCopy(bytes, 0, key, 0, bytes.Length);
		return key;
	}

	private void InitGenRand(uint seed) {
		this.state[0] = seed & uint.MaxValue;
		this.index = 1;
		// Each word is derived from the one before it. The loop leaves index at 624, so the first
		// draw regenerates the block rather than applying the default seed.
		while (this.index < 624) {
			uint previous = this.state[this.index - 1];
			this.state[this.index] = 1812433253u * (previous ^ previous >> 30) + (uint)this.index;
			this.index++;
		}
	}

	private void InitByArray(uint[] key, uint keyLength) {
		this.InitGenRand(19650218u);
		int i = 1;
		int j = 0;
		// Runs at least 624 steps so every word is mixed, and one step per key word for longer
		// keys. The key index wraps back to 0 when it runs out.
		int k = (int)((624u > keyLength) ? 624u : keyLength);
		for (; k > 0; k--) {
			uint previous = this.state[i - 1];
			this.state[i] = (this.state[i] ^ (previous ^ previous >> 30) * 1664525u) + key[j] + (uint)j;
			i++;
			j++;
			if (i >= 624) {
				// Past the end, word 0 takes the last word's value and mixing restarts at word 1.
				this.state[0] = this.state[623];
				i = 1;
			}
			if (j >= keyLength) {
				j = 0;
			}
		}
		// A second pass of 623 steps mixes again without the key.
		for (k = 623; k > 0; k--) {
			uint previous = this.state[i - 1];
			this.state[i] = (this.state[i] ^ (previous ^ previous >> 30) * 1566083941u) - (uint)i;
			i++;
			if (i >= 624) {
				this.state[0] = this.state[623];
				i = 1;
			}
		}
		// Setting the top bit of word 0 keeps the state from ever being all zero.
		this.state[0] = 2147483648u;
	}

	private uint GenerateUInt32() {
		if (this.index >= 624) {
			if (this.index == 625) {
				this.InitGenRand(5489u);
			}
			int i = 0;
			// The twist is split at 227 and 623 because word i+397 wraps to i-227 past the end,
			// and the last word pairs with word 0.
			while (i < 227) {
				// Joins the top bit of one word with the low 31 bits of the next. mag01 XORs in
				// the constant only when that value is odd.
				uint pair = (this.state[i] & 2147483648u) | (this.state[i + 1] & 2147483647u);
				this.state[i] = this.state[i + 397] ^ pair >> 1 ^ this.mag01[pair & 1u];
				i++;
			}
			while (i < 623) {
				uint pair = (this.state[i] & 2147483648u) | (this.state[i + 1] & 2147483647u);
				this.state[i] = this.state[i - 227] ^ pair >> 1 ^ this.mag01[pair & 1u];
				i++;
			}
			uint lastPair = (this.state[623] & 2147483648u) | (this.state[0] & 2147483647u);
			this.state[623] = this.state[396] ^ lastPair >> 1 ^ this.mag01[lastPair & 1u];
			this.index = 0;
		}
		// Tempers the stored word with shifts and masks before returning it.
		uint tempered = this.state[this.index++];
		tempered ^= tempered >> 11;
		tempered ^= (tempered << 7 & 2636928640u);
		tempered ^= (tempered << 15 & 4022730752u);
		return tempered ^ tempered >> 18;
	}

	private int GenerateInt31() {
		// Dropping the low bit gives 0 to int.MaxValue, never a negative value.
		return (int)(this.GenerateUInt32() >> 1);
	}

	private double GenerateClosed() {
		return this.GenerateUInt32() * DataStore.ClosedScale;
	}

	private double GenerateHalfOpen() {
		return this.GenerateUInt32() * DataStore.OpenScale;
	}

	private double GenerateOpen() {
		// Adding 0.5 before scaling keeps results strictly between 0 and 1.
		return (this.GenerateUInt32() + 0.5) * DataStore.OpenScale;
	}

	private double GenerateRes53() {
		// Joins 27 high bits and 26 low bits into a 53-bit integer, then scales it by 2^-53 into
		// [0, 1).
		uint high = this.GenerateUInt32() >> 5;
		uint low = this.GenerateUInt32() >> 6;
		return (high * 67108864.0 + low) * 1.1102230246251565E-16;
	}
}
