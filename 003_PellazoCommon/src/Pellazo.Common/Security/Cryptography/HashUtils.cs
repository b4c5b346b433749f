/*
 * Computes SHA-256 digests of files and of objects' string forms, and creates and checks
 * PBKDF2-SHA256 password records. HashPassword writes a record of the form
 * marker$iterations$salt$hash. VerifyPassword and NeedsRehash parse the same four fields back, so
 * all three must agree on the layout.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Pellazo.Common.IO;
using System.Text;
using System.Threading.Tasks;

namespace Pellazo.Common.Security.Cryptography;

public static class HashUtils
{
    /// <summary>
    /// Every stored record starts with this field, and it is compared ordinally. Changing it makes
    /// existing records fail verification and report as needing a rehash.
    /// </summary>
    private const string FormatMarker = "PBKDF2-SHA256";
    private const int SaltSize = 16;
    private const int HashSize = 32;
    private const int Iterations = 600_000;
    public static string GetFileHash(this string filePath)
    {
        using var stream = filePath.OpenRead();
        return Convert.ToHexString(SHA256.HashData(stream));
    }

    /// <summary>
    /// Hashes the file in chunks rather than in one call, and yields the same uppercase hex as
    /// GetFileHash for the same file.
    /// </summary>
    public static async Task<string> GetFileHashAsync(string filePath)
    {
        using var stream = filePath.OpenRead();
        using var sha = SHA256.Create();

        var buffer = new byte[81920]; // 80 KB chunks
        int bytesRead;

        while ((bytesRead = await stream.ReadAsync(buffer)) > 0)
        {
            sha.TransformBlock(buffer, 0, bytesRead, null, 0);
        }

        sha.TransformFinalBlock(Array.Empty<byte>(), 0, 0);
        return Convert.ToHexString(sha.Hash);
    }

    public static string GetSHA256HexHash(object value)
    {
        return Convert.ToHexString(GetSHA256Hash(value));
    }

    public static string GetSHA256Base64Hash(object value)
    {
        return Convert.ToBase64String(GetSHA256Hash(value));
    }

    /// <summary>
    /// Hashes the UTF-8 bytes of ToString(), so the int 42 and the string "42" give the same
    /// digest.
    /// </summary>
    public static byte[] GetSHA256Hash(object value)
    {
        ArgumentNullException.ThrowIfNull(value);

        var input = value.ToString() 
            ?? throw new ArgumentNullException(nameof(value));

        return SHA256.HashData(Encoding.UTF8.GetBytes(input));
    }

    public static string HashPassword(string password)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(password);

        var salt = RandomNumberGenerator.GetBytes(SaltSize);
        var hash = System.Security.Cryptography.Rfc2898DeriveBytes.Pbkdf2(
            password,
            salt,
            Iterations,
            HashAlgorithmName.SHA256,
            HashSize);

        // Base64 never contains '$', so records made here always split into exactly four parts.
        return $"{FormatMarker}${Iterations}${Convert.ToBase64String(salt)}${Convert.ToBase64String(hash)}";
    }

    public static bool VerifyPassword(string password, string storedValue)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(password);
        ArgumentException.ThrowIfNullOrWhiteSpace(storedValue);

        var parts = storedValue.Split('$');
        if (parts.Length != 4)
        {
            return false;
        }

        if (!string.Equals(parts[0], FormatMarker, StringComparison.Ordinal))
        {
            return false;
        }

        // The count is read from the record, not the constant, so records made with an older count
        // still verify. Counts of zero or below are rejected rather than passed to PBKDF2.
        if (!int.TryParse(parts[1], out var iterations) || iterations <= 0)
        {
            return false;
        }

        byte[] salt;
        byte[] expectedHash;
        try
        {
            salt = Convert.FromBase64String(parts[2]);
            expectedHash = Convert.FromBase64String(parts[3]);
        }
        catch (FormatException)
        {
            return false;
        }

        // Derives exactly as many bytes as the stored hash, so FixedTimeEquals always compares
        // equal lengths.
        var actualHash = System.Security.Cryptography.Rfc2898DeriveBytes.Pbkdf2(
            password,
            salt,
            iterations,
            HashAlgorithmName.SHA256,
            expectedHash.Length);

        return CryptographicOperations.FixedTimeEquals(actualHash, expectedHash);
    }

    /// <summary>
    /// Returns true for anything outside the current format, or for a count below
    /// requiredIterations. For example, 100000 against the default 600000 gives true, as does an
    /// unparsable count.
    /// </summary>
    public static bool NeedsRehash(string storedValue, int requiredIterations = Iterations)
    {
        if (string.IsNullOrWhiteSpace(storedValue))
        {
            return true;
        }

        var parts = storedValue.Split('$');
        if (parts.Length != 4)
        {
            return true;
        }

        if (!string.Equals(parts[0], FormatMarker, StringComparison.Ordinal))
        {
            return true;
        }

        return !int.TryParse(parts[1], out var iterations) || iterations < requiredIterations;
    }
}
