/*
 * Computes the Word document-protection hash. legacyKey folds up to 15 password characters through
 * the two lookup tables into a 32-bit value. That value is written as eight hex digits, lowest
 * byte first. generateHash encodes that text as UTF-16LE, puts the salt in front, hashes with
 * SHA-1, then rehashes spinCount times with a little-endian round counter appended.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// Word 文件保護密碼的雜湊 (w:documentProtection 的 w:hash，ECMA-376 / MS-OFFCRYPTO 2.3.7)：
    /// 先算舊版 16+16 位元的 XOR 驗證碼，以其十六進位字串 (位元組反序) 的 UTF-16LE 加上 salt 做 SHA-1，
    /// 再以「雜湊 + 4 位元組迭代序號」重複 spinCount 次。
    /// </summary>
    public class DocumentProtections
    {
        /// <summary>
        /// Starting value of the high word, indexed by password length minus one, so lengths 1 to
        /// 15 use entries 0 to 14.
        /// </summary>
        private static readonly int[] InitialCodeArray = { 0xE1F0, 0x1D0F, 0xCC9C, 0x84C0, 0x110C, 0x0E10, 0xF1CE, 0x313E, 0x1872, 0xE139, 0xD40F, 0x84F9, 0x280C, 0xA96A, 0x4EC3 };

        /// <summary>
        /// 15 rows by 7 columns: each character picks a row by its position and a column for each
        /// of its low seven bits.
        /// </summary>
        private static readonly int[,] EncryptionMatrix = {
            { 0xAEFC, 0x4DD9, 0x9BB2, 0x2745, 0x4E8A, 0x9D14, 0x2A09 },
            { 0x7B61, 0xF6C2, 0xFDA5, 0xEB6B, 0xC6F7, 0x9DCF, 0x2BBF },
            { 0x4563, 0x8AC6, 0x05AD, 0x0B5A, 0x16B4, 0x2D68, 0x5AD0 },
            { 0x0375, 0x06EA, 0x0DD4, 0x1BA8, 0x3750, 0x6EA0, 0xDD40 },
            { 0xD849, 0xA0B3, 0x5147, 0xA28E, 0x553D, 0xAA7A, 0x44D5 },
            { 0x6F45, 0xDE8A, 0xAD35, 0x4A4B, 0x9496, 0x390D, 0x721A },
            { 0xEB23, 0xC667, 0x9CEF, 0x29FF, 0x53FE, 0xA7FC, 0x5FD9 },
            { 0x47D3, 0x8FA6, 0x0F6D, 0x1EDA, 0x3DB4, 0x7B68, 0xF6D0 },
            { 0xB861, 0x60E3, 0xC1C6, 0x93AD, 0x377B, 0x6EF6, 0xDDEC },
            { 0x45A0, 0x8B40, 0x06A1, 0x0D42, 0x1A84, 0x3508, 0x6A10 },
            { 0xAA51, 0x4483, 0x8906, 0x022D, 0x045A, 0x08B4, 0x1168 },
            { 0x76B4, 0xED68, 0xCAF1, 0x85C3, 0x1BA7, 0x374E, 0x6E9C },
            { 0x3730, 0x6E60, 0xDCC0, 0xA9A1, 0x4363, 0x86C6, 0x1DAD },
            { 0x3331, 0x6662, 0xCCC4, 0x89A9, 0x0373, 0x06E6, 0x0DCC },
            { 0x1021, 0x2042, 0x4084, 0x8108, 0x1231, 0x2462, 0x48C4 }
        };

        /// <summary>
        /// 由密碼、salt (base64) 與迭代次數算出 w:hash (base64)
        /// </summary>
        public String generateHash(String password, String salt, int spinCount)
        {
            // The eight-character hex string becomes 16 bytes in UTF-16LE.
            byte[] key = Encoding.Unicode.GetBytes(legacyKey(password));
            // A salt that is not valid base64 throws FormatException.
            byte[] saltBytes = Convert.FromBase64String(salt);

            using (SHA1 sha1 = SHA1.Create())
            {
                // Salt goes first, then the key bytes.
                byte[] input = new byte[saltBytes.Length + key.Length];
                Array.Copy(saltBytes, 0, input, 0, saltBytes.Length);
                Array.Copy(key, 0, input, saltBytes.Length, key.Length);
                byte[] hash = sha1.ComputeHash(input);

                // One buffer is reused every round: the previous hash is copied in front and the
                // round number i fills the last four bytes, lowest first; e.g. i = 258 gives 02 01
                // 00 00.
                byte[] buffer = new byte[hash.Length + 4];
                // A spinCount of zero or less returns the single salted hash unchanged.
                for (int i = 0; i < spinCount; i++)
                {
                    Array.Copy(hash, 0, buffer, 0, hash.Length);
                    buffer[hash.Length] = (byte)(i & 0xFF);
                    buffer[hash.Length + 1] = (byte)((i >> 8) & 0xFF);
                    buffer[hash.Length + 2] = (byte)((i >> 16) & 0xFF);
                    buffer[hash.Length + 3] = (byte)((i >> 24) & 0xFF);
                    hash = sha1.ComputeHash(buffer);
                }
                return Convert.ToBase64String(hash);
            }
        }

        /// <summary>
        /// 舊版 XOR 驗證碼 (高位字組 | 低位字組)，以反序位元組的十六進位大寫字串表示
        /// </summary>
        private static String legacyKey(String password)
        {
            int key = 0;
            if (!String.IsNullOrEmpty(password))
            {
                // Characters past the fifteenth are ignored.
                if (password.Length > 15)
                    password = password.Substring(0, 15);

                byte[] chars = new byte[password.Length];
                for (int i = 0; i < password.Length; i++)
                {
                    int c = password[i];
                    // Each character shrinks to one byte: its low byte, or its high byte when the
                    // low byte is zero; e.g. 'A' gives 0x41 and U+4E00 gives 0x4E.
                    chars[i] = (byte)((c & 0xFF) != 0 ? (c & 0xFF) : ((c >> 8) & 0xFF));
                }

                int high = InitialCodeArray[chars.Length - 1];
                for (int i = 0; i < chars.Length; i++)
                {
                    // The last character always uses row 14; a 3-character password uses rows 12,
                    // 13 and 14.
                    int row = 15 - chars.Length + i;
                    for (int bit = 0; bit < 7; bit++)
                    {
                        // Only bits 0 to 6 are tested, so bit 7 of a byte never affects the high
                        // word.
                        if ((chars[i] & (1 << bit)) != 0)
                            high ^= EncryptionMatrix[row, bit];
                    }
                }

                int low = 0;
                for (int i = chars.Length - 1; i >= 0; i--)
                    low = (((low >> 14) & 0x0001) | ((low << 1) & 0x7FFF)) ^ chars[i];
                low = (((low >> 14) & 0x0001) | ((low << 1) & 0x7FFF)) ^ chars.Length ^ 0xCE4B;

                // An empty or null password leaves key at 0, which formats as "00000000".
                key = (high << 16) | low;
            }
            // Bytes are written lowest first; e.g. key 0x12345678 becomes "78563412".
            return String.Format("{0:X2}{1:X2}{2:X2}{3:X2}", key & 0xFF, (key >> 8) & 0xFF, (key >> 16) & 0xFF, (key >> 24) & 0xFF);
        }
    }
}
