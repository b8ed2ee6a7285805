/*
 * Encrypts and decrypts byte arrays with AES in CBC mode and PKCS7 padding, keyed by the SHA-256
 * of a UTF-8 string, and puts a random 16-byte IV in front of the ciphertext so that Decrypt can
 * read it back. Encrypt and Decrypt must be given the same key string. The class also turns
 * objects into bytes and back with BinaryFormatter, gives lowercase hex SHA-256 and MD5 digests of
 * text, and unpacks a zip archive into a folder.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;

namespace TORSALIO.Security
{
    // 資料加解密：題庫(.1dtx)、狀態檔與網路傳輸內容都經此加密。
    // 格式：AES-256-CBC，金鑰為 SHA256(key)，前 16 位元組為隨機 IV。
    public static class DataCryptor
    {
        public static byte[] Encrypt(byte[] data, string key)
        {
            using (Aes aes = CreateAes(key))
            {
                // A new IV on every call means the same data and key give different output each
                // time.
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    // The IV is written before the CryptoStream, so it is sent unencrypted as the
                    // first 16 bytes, which is the layout Decrypt expects.
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    // Disposing the CryptoStream writes the final padded block before ToArray
                    // runs. For example, 20 bytes of data become 32 bytes of ciphertext, giving 48
                    // bytes in all.
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                        cs.Write(data, 0, data.Length);
                    return ms.ToArray();
                }
            }
        }

        public static byte[] Decrypt(byte[] data, string key)
        {
            using (Aes aes = CreateAes(key))
            {
                byte[] iv = new byte[16];
                // Input shorter than 16 bytes throws here, and the ciphertext is everything after
                // the IV.
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform dec = aes.CreateDecryptor())
                    return dec.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
            }
        }

        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
            return aes;
        }

        public static byte[] ObjectToBytes(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static object BytesToObject(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
                return new BinaryFormatter().Deserialize(ms);
        }

        // 網路回覆：只還原呼叫端要的型別 T，其他型別一律拒絕
        public static T BytesToObject<T>(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
                return (T)new BinaryFormatter { Binder = new OnlyBinder(typeof(T)) }.Deserialize(ms);
        }

        private class OnlyBinder : SerializationBinder
        {
            private readonly Type type;

            public OnlyBinder(Type type) { this.type = type; }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Every type named in the stream must resolve to the expected type, otherwise
                // SerializationException is thrown.
                if (Type.GetType(typeName + ", " + assemblyName) != type) throw new SerializationException(typeName);
                return type;
            }
        }

        public static string getSHA256(string text)
        {
            using (SHA256 sha = SHA256.Create())
                return ToHex(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
        }

        public static string getMD5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
        }

        private static string ToHex(byte[] hash)
        {
            StringBuilder sb = new StringBuilder(hash.Length * 2);
            foreach (byte b in hash)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        // 解壓縮 Office 文件(zip)到指定資料夾，已存在的檔案會被覆寫。
        public static void ZipDecompress(string zipFile, string targetDir)
        {
            using (ZipArchive zip = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string path = Path.Combine(targetDir, entry.FullName.Replace('\\', '/'));
                    // Entries whose names end in '/' are folders.
                    if (entry.FullName.EndsWith("/"))
                    {
                        Directory.CreateDirectory(path);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    // Passing true overwrites files that already exist.
                    entry.ExtractToFile(path, true);
                }
            }
        }
    }
}
