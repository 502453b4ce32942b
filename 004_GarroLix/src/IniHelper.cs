/*
 * Reads and writes key=value entries in sectioned INI files kept AES-encrypted on disk. getString
 * and writeString decrypt the file in place, run a line-based lookup or edit on the plain text,
 * then encrypt it again, each step swapping the file through a temporary file. Crypto errors are
 * caught and printed, so the lookup or edit still runs on whatever the file holds. Sections and
 * keys match case-insensitively and the first match wins.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace GarroLix
{
    public static class IniHelper
    {
        // kernel32's profile-string functions, in managed code so that they also run under Mono
        private static int GetPrivateProfileString(string section, string key, string defval, StringBuilder retval, int size, string filepath)
        {
            // A null default becomes empty and a missing file reads as no lines; the value is the
            // text after the first '=', trimmed and cut to size − 1 characters, so with size 1024
            // a 1500-character value returns its first 1023.
            string val = defval ?? "";
            string[] lines = File.Exists(filepath) ? File.ReadAllLines(filepath) : new string[0];
            int i = FindProfileKey(lines, section, key);
            if (i >= 0) val = lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
            retval.Clear().Append(val.Length < size ? val : val.Substring(0, size - 1));
            return retval.Length;
        }

        /// <summary>
        /// An existing key line is replaced, losing its spacing; otherwise the entry goes right
        /// after the first matching header, or a new section is appended; 1 is always returned.
        /// </summary>
        private static int WritePrivateProfileString(string section, string key, string val, string filepath)
        {
            List<string> lines = File.Exists(filepath) ? File.ReadAllLines(filepath).ToList() : new List<string>();
            int i = FindProfileKey(lines.ToArray(), section, key);
            int s = lines.FindIndex(l => l.Trim().Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase));
            if (i >= 0) lines[i] = key + "=" + val;
            else if (s >= 0) lines.Insert(s + 1, key + "=" + val);
            else lines.AddRange(new[] { "[" + section + "]", key + "=" + val });
            File.WriteAllLines(filepath, lines);
            return 1;
        }

        private static int FindProfileKey(string[] lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Length; i++)
            {
                string t = lines[i].Trim();
                // Each header line resets inSection, so a later section with the same name is
                // searched too; a line starting with '=' never matches a key.
                if (t.StartsWith("[") && t.EndsWith("]")) inSection = t.Substring(1, t.Length - 2).Trim().Equals(section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && t.IndexOf('=') > 0 && t.Substring(0, t.IndexOf('=')).Trim().Equals(key, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }

        private static readonly byte[] Key = Encoding.UTF8.GetBytes("YourSecretKey123");
        private static readonly byte[] IV = Encoding.UTF8.GetBytes("YourSecretKey123"); 

        private static string m_strLastSaveTime = "1901-01-01 00:00:00";
        private static string m_strLastEditTime = "1901-01-01 00:00:00";

        public static void EncryptIniFile(string filePath)
        {
            string tempFile = Path.GetTempFileName(); // 使用 .NET 方式获取唯一临时文件路径

            try
            {
                byte[] plainData = File.ReadAllBytes(filePath);
                byte[] encryptedData = EncryptData(plainData);

                File.WriteAllBytes(tempFile, encryptedData);
                // File.Move does not overwrite, so the original is deleted first; WriteAllBytes
                // overwrites the empty file GetTempFileName created.
                File.Delete(filePath);
                File.Move(tempFile, filePath);

                Console.WriteLine("INI file encrypted and overwritten.");
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error encrypting file: {ex.Message}");
            }
            finally
            {
                // After a successful Move the temporary path is gone, so this only removes
                // leftovers from a failure.
                if (File.Exists(tempFile))
                {
                    File.Delete(tempFile); // 确保临时文件被删除
                }
            }
        }

        public static void DecryptIniFile(string filePath)
        {
            string tempFile = Path.GetTempFileName(); // 使用 .NET 方式获取唯一临时文件路径

            try
            {
                byte[] encryptedData = File.ReadAllBytes(filePath);
                // Input not produced by EncryptData normally fails the padding check; the error is
                // printed and the file stays as it was.
                byte[] plainData = DecryptData(encryptedData);

                File.WriteAllBytes(tempFile, plainData);
                File.Delete(filePath);
                File.Move(tempFile, filePath);

                Console.WriteLine("INI file decrypted and overwritten.");
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error decrypting file: {ex.Message}");
            }
            finally
            {
                if (File.Exists(tempFile))
                {
                    File.Delete(tempFile); // 确保临时文件被删除
                }
            }
        }

        internal static byte[] DecryptData(byte[] encryptedData)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                aes.IV = IV;

                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                using (MemoryStream ms = new MemoryStream(encryptedData))
                using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                using (MemoryStream resultStream = new MemoryStream())
                {
                    cs.CopyTo(resultStream);
                    return resultStream.ToArray();
                }
            }
        }

        internal static byte[] EncryptData(byte[] data)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                aes.IV = IV;

                ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

                using (MemoryStream ms = new MemoryStream())
                using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                    // Writes the padded final block; reading ms before this would miss the last
                    // ciphertext block.
                    cs.FlushFinalBlock();
                    return ms.ToArray();
                }
            }
        }

        public static string getString(string section, string key, string def, string filename)
        {
            DecryptIniFile(filename);
            // If the file is absent, both crypto steps only print an error and the default comes
            // back.
            StringBuilder stringBuilder = new StringBuilder(1024);
            GetPrivateProfileString(section, key, def, stringBuilder, 1024, filename);
            EncryptIniFile(filename);
            return stringBuilder.ToString();
        }

        public static void writeString(string section, string key, string val, string filename)
        {
            DecryptIniFile(filename);
            // For a file that does not exist yet, decryption only prints an error, this call
            // creates it in plain text, and EncryptIniFile then encrypts it.
            WritePrivateProfileString(section, key, val, filename);          
            EncryptIniFile(filename);
        }
    }
}
