namespace Agilent.ChemStation.Tools.OLDataManager
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Encrypts and decrypts strings with a password based symmetric algorithm.
    /// </summary>
    public class SymmetricEncryption
    {

        /// <summary>
        /// Encrypts string.
        /// </summary>
        /// <param name="clearText">Clear text to be encrypted.</param>
        /// <param name="password">Password to be used for encription.</param>
        /// <returns>Encrypted string.</returns>
        public static string EncryptString(string clearText, string password)
        {
            // UTF-16 bytes are used, so DecryptString must decode with the same encoding.
            return Convert.ToBase64String(Encrypt(Encoding.Unicode.GetBytes(clearText), password));
        }

        /// <summary>
        /// Decrypts string.
        /// </summary>
        /// <param name="cipherText">Encrypted string.</param>
        /// <param name="password">Password that was used for encription.</param>
        /// <returns>Clear text.</returns>
        public static string DecryptString(string cipherText, string password)
        {
            return Encoding.Unicode.GetString(Decrypt(Convert.FromBase64String(cipherText), password));
        }

        /// <summary>
        /// Encrypt data.
        /// </summary>
        /// <param name="data">Data to be encrypted.</param>
        /// <param name="password">Password to be used for encryption.</param>
        /// <returns>Encrypted data.</returns>
        public static byte[] Encrypt(byte[] data, string password)
        {
            MemoryStream stream = new System.IO.MemoryStream();
            Encrypt(stream, data, password);
            // ToArray still returns the buffer after the stream has been closed by the
            // CryptoStream.
            return stream.ToArray();
        }

        /// <summary>
        /// Encrypts data.
        /// </summary>
        /// <param name="stream">Stream to be encrypted.</param>
        /// <param name="data">Data to be encrypted.</param>
        /// <param name="password">Password to be used for encryption.</param>
        public static void Encrypt(Stream stream, byte[] data, string password)
        {
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, Salt);
            // The key is read first and the IV next from the same derived byte sequence. Decrypt
            // must read them in this order and with these sizes. With RijndaelManaged defaults
            // that is 32 key bytes, then 16 IV bytes.
            CryptoStream cs = new CryptoStream(stream, CryptoAlgorithm.CreateEncryptor(pdb.GetBytes(CryptoAlgorithm.KeySize / 8), pdb.GetBytes(CryptoAlgorithm.BlockSize / 8)), CryptoStreamMode.Write);
            cs.Write(data, 0, data.Length);
            // Closing flushes the final padded block. Without it the output is cut short. It also
            // closes the target stream.
            cs.Close();
        }

        /// <summary>
        /// Decrypts data.
        /// </summary>
        /// <param name="data">Data to be decrypted.</param>
        /// <param name="password">Password that was used for encryption.</param>
        /// <returns>Decrypted data.</returns>
        private static byte[] Decrypt(byte[] data, string password)
        {
            MemoryStream stream = new System.IO.MemoryStream();
            // Must derive the key and IV exactly as Encrypt does, or the output will not match.
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, Salt);
            CryptoStream cs = new CryptoStream(stream, CryptoAlgorithm.CreateDecryptor(pdb.GetBytes(CryptoAlgorithm.KeySize / 8), pdb.GetBytes(CryptoAlgorithm.BlockSize / 8)), CryptoStreamMode.Write);
            cs.Write(data, 0, data.Length);
            // Padding is checked and removed on close, so a wrong password or altered data usually
            // throws CryptographicException here.
            cs.Close();
            return stream.ToArray();
        }

        /// <summary>
        /// Crypto algorithm to use for encription.
        /// </summary>
        private static readonly RijndaelManaged CryptoAlgorithm = new RijndaelManaged();
        
        /// <summary>
        /// Bytes for salt.
        /// </summary>
        private static readonly byte[] Salt = new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c, 0x0d, 0x0e, 0x0f };
    }
}
