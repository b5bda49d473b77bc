using System.Security.Cryptography;
using System.Text;
using System.IO;

/// <summary>
/// Stateless file cipher; encrypt and decrypt must get the same password, since key and IV come
/// only from it.
/// </summary>
public class EncryptDecryptController  {

	// File EncryptFile
	// srcFile  => encrypt target file(include path)
	// destFile => encrypted file(include path)
	// password

	// return  true    easy
	// return  false   errer

	public bool EncryptFile(string srcFile , string destFile ,string password) {
		
		// Stays false for an empty source file, so an empty input reports failure even though the
		// output file is created.
		bool success = false;

		// instance Rijndael
		// and user Generate class Key and IV
		var rijndael = new RijndaelManaged();
		byte[] key, iv;
		// Default Rijndael sizes are 256-bit key and 128-bit block, giving 32 key bytes and 16 IV
		// bytes.
		GenerateKeyFromPassword(password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
		rijndael.Key = key;
		rijndael.IV = iv;

		// open file stream
		using var fsIn  = new FileStream(srcFile , FileMode.Open , FileAccess.Read);
		using var fsOut = new FileStream(destFile, FileMode.Create, FileAccess.Write);
		
		// instance CryptoStream
		var encryptor = rijndael.CreateEncryptor();
		// Writes go through the cipher into fsOut; padding is added only when cs is closed.
		using var cs = new CryptoStream(fsOut, encryptor, CryptoStreamMode.Write);
		
		// read until end
		byte[] buffer = new byte[1024];
		int readSize;
		while( ( readSize = fsIn.Read(buffer, 0, buffer.Length)) > 0)
		{
			// encrypt and write
			cs.Write(buffer, 0, readSize);
			success = true;
		}
		
		// close
		fsIn.Close();
		// cs must close before fsOut so the final padded block is flushed into the file.
		cs.Close();
		encryptor.Dispose();
		fsOut.Close();

		// Exceptions from opening or I/O are not caught here and pass to the caller.
		return success;
	}
	
	// File DecryptFile
	// srcFile  => decrypt target file(include path)
	// destFile => decrypted file(include path)
	// password

	// return  true    easy
	// return  false   errer


	public bool DecryptFile(string srcFile, string destFile, string  password) {

		// Stays false when decryption yields no bytes.
		bool success = false;
		
		// instance Rijndael
		// and user Generate class Key and IV
		var rijndael = new RijndaelManaged();
		byte[] key, iv;
		// Derived identically to EncryptFile, so the same password reproduces the same key and IV.
		GenerateKeyFromPassword(password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
		rijndael.Key = key;
		rijndael.IV  = iv;
		
		// open file stream
		using var fsIn  = new FileStream(srcFile , FileMode.Open , FileAccess.Read);
		using var fsOut = new FileStream(destFile, FileMode.Create, FileAccess.Write);
		
		// instance CryptoStream
		var decryptor = rijndael.CreateDecryptor();
		// A wrong password or corrupt file throws when the final block is unpadded.
		using var cs = new CryptoStream(fsIn, decryptor, CryptoStreamMode.Read) ;
		
		// read until end
		byte[] buffer = new byte[1024];
		int readSize;
		while( ( readSize = cs.Read(buffer, 0, buffer.Length)) > 0)
		{
			fsOut.Write(buffer, 0, readSize);
			success = true;
		}
		
		// close
		fsOut.Close();
		// Closing cs after fsOut means fsIn is already closed through cs before its own Close.
		cs.Close();
		decryptor.Dispose();
		fsIn.Close();

		return success;
	}
	
	// Generate Key and IV
	// password
	// keySize    => RijndaelManaged.KeySize
	// key   (OUT)
	// vecSize    => rijndael.BlockSize
	// iv    (OUT)

	// Key and IV Genarate
	// react value => key(key) iv(iv)


	private void GenerateKeyFromPassword(string password, int keySize, out byte[] key, int vecSize, out byte[] iv) {
		
		// Solt 8Byte over
		var salt = Encoding .UTF8.GetBytes("SoRltIsIm+porta+ntThinIgsG");

		// instance
		var rfc2898 = new Rfc2898DeriveBytes(password, salt);
		
		// Fixed salt and count make the derivation deterministic; changing either makes existing
		// saves unreadable.
		rfc2898.IterationCount = 1024;
		
		// Get Key and IV
		key = rfc2898.GetBytes( keySize / 8 );
		// The IV is taken from the stream after the key bytes, so swapping these two calls changes
		// both values.
		iv  = rfc2898.GetBytes( vecSize / 8 );
	}
}
