using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace nb
{
    /// <summary>
    /// File encryption of configuration and log files: AES-256-CBC with the key hashed from the
    /// key text (SHA-256) and a random IV written ahead of the data.
    /// </summary>
    public static class CryptoHelp
    {
        private static Aes Make_Aes(string key)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            return aes;
        }

        /// <summary>
        /// Writes the whole content of input, encrypted, to the file at path.
        /// </summary>
        public static void EncryptFileInMemory(MemoryStream input, string path, string key)
        {
            using (Aes aes = Make_Aes(key))
            using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                aes.GenerateIV();
                file.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream cs = new CryptoStream(file, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] plain = input.ToArray();
                    cs.Write(plain, 0, plain.Length);
                }
            }
        }

        /// <summary>
        /// Decrypts the file into output. Returns null on success, else the reason it failed.
        /// </summary>
        public static string DecryptFileToMemory(string path, MemoryStream output, string key)
        {
            try
            {
                using (Aes aes = Make_Aes(key))
                using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    byte[] iv = new byte[aes.BlockSize / 8];
                    if (file.Read(iv, 0, iv.Length) != iv.Length)
                        return "File too short";
                    aes.IV = iv;
                    using (CryptoStream cs = new CryptoStream(file, aes.CreateDecryptor(), CryptoStreamMode.Read))
                        cs.CopyTo(output);
                }
                return null;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }
}
