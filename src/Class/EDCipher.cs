using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace POS.Class
{
    /// <summary>
    /// Shared AES routine behind the ED* classes and the Data*Access file readers. Key and IV are
    /// derived from a fixed name per caller, so the same text always gives the same Base64 line
    /// (the code compares and looks up encrypted values). Bad input throws FormatException or
    /// CryptographicException, which the licence code catches.
    /// </summary>
    internal static class EDCipher
    {
        /// <summary>
        /// Changing the salt, the iteration count or a caller's name makes every value already
        /// stored unreadable.
        /// </summary>
        static readonly byte[] salt = Encoding.ASCII.GetBytes("POS.Class.EDCipher");

        static Aes Create(string name)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes kd = new Rfc2898DeriveBytes(name, salt, 1000))
            {
                // Key and IV come from one derived stream, key first (32 bytes, AES-256), then 16
                // bytes of IV; swapping the two calls changes both.
                aes.Key = kd.GetBytes(32);
                aes.IV = kd.GetBytes(16);
            }
            return aes;
        }

        public static string Encrypt(string text, string name)
        {
            using (Aes aes = Create(name))
            using (ICryptoTransform t = aes.CreateEncryptor())
            {
                // null is encrypted exactly like an empty string.
                byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
                return Convert.ToBase64String(t.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string Decrypt(string text, string name)
        {
            // Invalid Base64 throws FormatException here; only empty or blank input returns ""
            // without decrypting.
            byte[] data = Convert.FromBase64String((text ?? "").Trim());
            if (data.Length == 0) return "";
            using (Aes aes = Create(name))
            using (ICryptoTransform t = aes.CreateDecryptor())
            {
                try
                {
                    return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
                }
                catch (ArgumentException ex)
                {
                    // Rethrown so callers need catch only FormatException and
                    // CryptographicException.
                    throw new CryptographicException(ex.Message);
                }
            }
        }
    }

    /// <summary>
    /// Each ED class passes its own name, so a value encrypted by one cannot be decrypted by
    /// another.
    /// </summary>
    public class EDDate
    {
        public static string Encrypt(string text) { return EDCipher.Encrypt(text, "EDDate"); }
        public static string Decrypt(string text) { return EDCipher.Decrypt(text, "EDDate"); }
    }

    public class EDLicense
    {
        public static string Encrypt(string text) { return EDCipher.Encrypt(text, "EDLicense"); }
        public static string Decrypt(string text) { return EDCipher.Decrypt(text, "EDLicense"); }
    }

    public class EDIActive
    {
        public static string Encrypt(string text) { return EDCipher.Encrypt(text, "EDIActive"); }
        public static string Decrypt(string text) { return EDCipher.Decrypt(text, "EDIActive"); }
    }

    public class EDPassword
    {
        public static string Encrypt(string text) { return EDCipher.Encrypt(text, "EDPassword"); }
        public static string Decrypt(string text) { return EDCipher.Decrypt(text, "EDPassword"); }
    }

    public class EDMPassword
    {
        public static string Decrypt(string text) { return EDCipher.Decrypt(text, "EDMPassword"); }
    }
}

namespace POS.CLASS
{
    /// <summary>
    /// A different namespace, but the same routine as the ED classes in POS.Class.
    /// </summary>
    public class EDMachineUId
    {
        public static string Encrypt(string text) { return POS.Class.EDCipher.Encrypt(text, "EDMachineUId"); }
    }
}
