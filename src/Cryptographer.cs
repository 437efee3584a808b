using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Random numbers for the password generator, and the encryption of database files with the
/// master password: AES-256 in CBC mode with a key derived by PBKDF2 from the password and a
/// random salt, and an HMAC-SHA256 over the file so a wrong password is always told apart.
/// </summary>
public sealed class Cryptographer
{
	/// <summary>
	/// Marks a file as a database of this program.
	/// </summary>
	private const string MagicText = "PMDB";
	private static readonly byte[] Magic = Encoding.ASCII.GetBytes( MagicText );
	private const int SaltLength = 16;
	private const int IvLength = 16;
	private const int MacLength = 32;
	private const int Iterations = 10000;
	private static readonly RandomNumberGenerator Rng = new RNGCryptoServiceProvider();

	/// <summary>
	/// A uniform number in 0..max, max included; 0 when max is 0 or less.
	/// </summary>
	public int CryptoRandomNumber( int max )
	{
		if( max <= 0 )
			return 0;
		byte[] bytes = new byte[4];
		// Draws above the largest whole multiple of max + 1 are thrown away, so no value is
		// favoured.
		uint range = (uint)max + 1;
		uint limit = uint.MaxValue - ( uint.MaxValue % range + 1 ) % range;
		uint draw;
		do
		{
			Rng.GetBytes( bytes );
			draw = BitConverter.ToUInt32( bytes, 0 );
		} while( draw > limit );
		return (int)( draw % range );
	}

	public byte[] Encrypt( byte[] plain, string password )
	{
		byte[] salt = new byte[SaltLength];
		Rng.GetBytes( salt );
		byte[] aesKey, macKey;
		DeriveKeys( password, salt, out aesKey, out macKey );
		using( Aes aes = Aes.Create() )
		{
			aes.Key = aesKey;
			aes.GenerateIV();
			byte[] cipher;
			using( ICryptoTransform encryptor = aes.CreateEncryptor() )
			{
				cipher = encryptor.TransformFinalBlock( plain, 0, plain.Length );
			}
			MemoryStream file = new MemoryStream();
			file.Write( Magic, 0, Magic.Length );
			file.Write( salt, 0, SaltLength );
			file.Write( aes.IV, 0, IvLength );
			file.Write( Mac( macKey, salt, aes.IV, cipher ), 0, MacLength );
			file.Write( cipher, 0, cipher.Length );
			return file.ToArray();
		}
	}

	/// <summary>
	/// Returns 0 and fills plain on success, 1 when the password is wrong and 11 when the bytes
	/// are not a database file of this program.
	/// </summary>
	public int Decrypt( byte[] file, string password, ref byte[] plain )
	{
		int header = Magic.Length + SaltLength + IvLength + MacLength;
		if( file.Length < header || Encoding.ASCII.GetString( file, 0, Magic.Length ) != MagicText )
			return 11;
		byte[] salt = new byte[SaltLength];
		byte[] iv = new byte[IvLength];
		byte[] mac = new byte[MacLength];
		byte[] cipher = new byte[file.Length - header];
		Buffer.BlockCopy( file, Magic.Length, salt, 0, SaltLength );
		Buffer.BlockCopy( file, Magic.Length + SaltLength, iv, 0, IvLength );
		Buffer.BlockCopy( file, Magic.Length + SaltLength + IvLength, mac, 0, MacLength );
		Buffer.BlockCopy( file, header, cipher, 0, cipher.Length );

		byte[] aesKey, macKey;
		DeriveKeys( password, salt, out aesKey, out macKey );
		byte[] expected = Mac( macKey, salt, iv, cipher );
		int difference = 0;
		for( int i = 0; i < MacLength; i++ )
			difference |= expected[i] ^ mac[i];
		if( difference != 0 )
			return 1;

		using( Aes aes = Aes.Create() )
		{
			aes.Key = aesKey;
			aes.IV = iv;
			using( ICryptoTransform decryptor = aes.CreateDecryptor() )
			{
				plain = decryptor.TransformFinalBlock( cipher, 0, cipher.Length );
			}
		}
		return 0;
	}

	private static void DeriveKeys( string password, byte[] salt, out byte[] aesKey, out byte[] macKey )
	{
		using( Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes( Encoding.UTF8.GetBytes( password ), salt, Iterations ) )
		{
			aesKey = kdf.GetBytes( 32 );
			macKey = kdf.GetBytes( 32 );
		}
	}

	private static byte[] Mac( byte[] macKey, byte[] salt, byte[] iv, byte[] cipher )
	{
		using( HMACSHA256 hmac = new HMACSHA256( macKey ) )
		{
			hmac.TransformBlock( salt, 0, salt.Length, null, 0 );
			hmac.TransformBlock( iv, 0, iv.Length, null, 0 );
			hmac.TransformFinalBlock( cipher, 0, cipher.Length );
			return hmac.Hash;
		}
	}
}
