/*
 * Stores named secrets as one .bin file per sanitised name, in a folder named after AppId under
 * local application data. On Windows the bytes go through DPAPI, with the AppId's UTF-8 bytes as
 * entropy. Elsewhere a PBKDF2 key from the master password seals them with AES-GCM, laid out as
 * salt, nonce, tag, then ciphertext. Reading a value back needs the same AppId, and either the
 * same DPAPI scope or the same master password.
 */
using System;
using System.IO;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;
using Pellazo.Common.Factories;

namespace Pellazo.Common.Security;

public sealed class ProtectedDataHandler(string AppId, string MasterPassword = null)
{
    private string _masterPassword = MasterPassword;

    private const int SaltSizeBytes = 16;
    private const int KeySizeBytes = 32;
    private const int Iterations = 100_000;

    /// <summary>
    /// The folder option creates the local-app-data root if it is absent. The AppId subfolder is
    /// created only by WriteProtectedData.
    /// </summary>
    private readonly string _basePath = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
        AppId);

    /// <summary>
    /// Serves both as DPAPI entropy and as AES-GCM associated data, so data written under one AppId
    /// fails to decrypt under another.
    /// </summary>
    private readonly byte[] _entropy = Encoding.UTF8.GetBytes(AppId);

    public static bool IsMasterPasswordRequired => !OperatingSystem.IsWindows();

    [SupportedOSPlatform("windows")]
    public string ReadProtectedData(string name,
            DataProtectionScope scope = DataProtectionScope.CurrentUser)
    {
        var path = GetPath(name);
        // A missing entry returns null. Unreadable data throws from the unprotect step instead.
        if (!File.Exists(path))
        {
            return null;
        }

        var entryBytes = File.ReadAllBytes(path);
        var plainBytes = OperatingSystem.IsWindows() 
            ? ProtectedData.Unprotect(entryBytes, _entropy, scope) 
            : UnprotectWithMasterPassword(entryBytes);

        return Encoding.UTF8.GetString(plainBytes);
    }

    [SupportedOSPlatform("windows")]
    public void WriteProtectedData(string name, string value,
        DataProtectionScope scope = DataProtectionScope.CurrentUser)
    {
        Directory.CreateDirectory(_basePath);

        var path = GetPath(name);
        var plainBytes = Encoding.UTF8.GetBytes(value);
        var protectedBytes = OperatingSystem.IsWindows()
            ? ProtectedData.Protect(plainBytes, _entropy, scope)
            : ProtectWithMasterPassword(plainBytes);

        File.WriteAllBytes(path, protectedBytes);
    }

    public void DeleteProtectedData(string name)
    {
        var path = GetPath(name);
        if (File.Exists(path))
        {
            File.Delete(path);
        }
    }

    /// <summary>
    /// On Windows, "a:b" becomes "a_b.bin", which is the same file as the name "a_b".
    /// </summary>
    private string GetPath(string name)
    {
        // Keep name filesystem-safe
        foreach (var c in Path.GetInvalidFileNameChars())
        {
            name = name.Replace(c, '_');
        }

        return Path.Combine(_basePath, name + ".bin");
    }

    /// <summary>
    /// A given password and salt always derive the same 32-byte key, which is why each salt is
    /// stored in front of its ciphertext.
    /// </summary>
    private static byte[] DeriveKey(string password, byte[] salt)
    {
        return System.Security.Cryptography.Rfc2898DeriveBytes.Pbkdf2(
                password,
                salt,
                Iterations,
                HashAlgorithmName.SHA256,
                KeySizeBytes);
    }

    private byte[] ProtectWithMasterPassword(byte[] plainBytes)
    {
        Exceptions.ThrowIfNullOrWhiteSpace(_masterPassword, nameof(MasterPassword));

        var salt = RandomNumberGenerator.GetBytes(SaltSizeBytes);
        var key = DeriveKey(_masterPassword, salt);

        try
        {
            var (cipherBytes, nonce, tag) = CryptoPrimitives.EncryptAesGcm(key, plainBytes, _entropy);
            const int nonceSize = 12;
            const int tagSize = 16;
            // With a 12-byte nonce and a 16-byte tag, a 5-byte plaintext yields 16 + 12 + 16 + 5 =
            // 49 bytes.
            var output = new byte[SaltSizeBytes + nonceSize + tagSize + cipherBytes.Length];
            var offset = 0;

            Buffer.BlockCopy(salt, 0, output, offset, SaltSizeBytes);
            offset += SaltSizeBytes;
            Buffer.BlockCopy(nonce, 0, output, offset, nonceSize);
            offset += nonceSize;
            Buffer.BlockCopy(tag, 0, output, offset, tagSize);
            offset += tagSize;
            Buffer.BlockCopy(cipherBytes, 0, output, offset, cipherBytes.Length);
            return output;
        }
        finally
        {
            // Wipes the key even if encryption throws. The salt is not secret and stays in the
            // output.
            System.Security.Cryptography.CryptographicOperations.ZeroMemory(key);
        }
    }

    private byte[] UnprotectWithMasterPassword(byte[] protectedBytes)
    {
        Exceptions.ThrowIfNullOrWhiteSpace(_masterPassword, nameof(MasterPassword));

        const int nonceSize = 12;
        const int tagSize = 16;
        // Input shorter than 44 bytes cannot hold the header. Exactly 44 bytes means an empty
        // ciphertext, which decrypts to an empty string if the tag matches.
        if (protectedBytes.Length < SaltSizeBytes + nonceSize + tagSize)
        {
            throw new CryptographicException("Invalid protected data format.");
        }

        var salt = new byte[SaltSizeBytes];
        var nonce = new byte[nonceSize];
        var tag = new byte[tagSize];
        var cipherBytes = new byte[protectedBytes.Length - SaltSizeBytes - nonceSize - tagSize];
        var offset = 0;

        Buffer.BlockCopy(protectedBytes, offset, salt, 0, SaltSizeBytes);
        offset += SaltSizeBytes;
        Buffer.BlockCopy(protectedBytes, offset, nonce, 0, nonceSize);
        offset += nonceSize;
        Buffer.BlockCopy(protectedBytes, offset, tag, 0, tagSize);
        offset += tagSize;
        Buffer.BlockCopy(protectedBytes, offset, cipherBytes, 0, cipherBytes.Length);

        var plainBytes = new byte[cipherBytes.Length];
        var key = DeriveKey(_masterPassword, salt);
        try
        {
            using var aesGcm = new System.Security.Cryptography.AesGcm(key, tagSize);
            // The tag is checked against the ciphertext and the AppId entropy. A wrong master
            // password or an altered file throws rather than returning plaintext.
            aesGcm.Decrypt(nonce, cipherBytes, tag, plainBytes, _entropy);
            return plainBytes;
        }
        finally
        {
            System.Security.Cryptography.CryptographicOperations.ZeroMemory(key);
        }
    }
}
