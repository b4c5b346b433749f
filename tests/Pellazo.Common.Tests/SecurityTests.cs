/*
 * Tests for password hashing, file hashing and encrypted data storage. Stored password hashes are
 * checked as text of the form algorithm$iterations$salt$hash with Base64 parts, including a
 * hand-built low-iteration value and several malformed ones. The protected-data test points
 * XDG_DATA_HOME at a temp folder so written files land there, and restores the variable in
 * finally.
 */
using System.Security.Cryptography;
using System.Text;
using Pellazo.Common.Security;
using Pellazo.Common.Security.Cryptography;

namespace Pellazo.Common.Tests;

public class SecurityTests
{
    [Fact]
    public void HashPassword_VerifiesAndNeedsNoRehash()
    {
        var stored = HashUtils.HashPassword("correct horse");

        // 600000 is the default iteration count: a hash made with it needs no rehash, while a
        // required count of 700000 does.
        Assert.StartsWith("PBKDF2-SHA256$600000$", stored);
        Assert.True(HashUtils.VerifyPassword("correct horse", stored));
        Assert.False(HashUtils.VerifyPassword("correct horsE", stored));
        Assert.False(HashUtils.NeedsRehash(stored));
        Assert.True(HashUtils.NeedsRehash(stored, 700_000));
        // Hashing the same password twice gives different strings, so each hash carries its own
        // salt.
        Assert.NotEqual(stored, HashUtils.HashPassword("correct horse"));
    }

    [Fact]
    public void VerifyPassword_UsesStoredIterationsAndFlagsThemForRehash()
    {
        var salt = new byte[16];
        // A value built by hand with 1000 iterations still verifies, because the iteration count
        // is read from the string itself. It is flagged for rehash since 1000 is below the
        // default.
        var hash = Rfc2898DeriveBytes.Pbkdf2("pw", salt, 1000, HashAlgorithmName.SHA256, 32);
        var stored = $"PBKDF2-SHA256$1000${Convert.ToBase64String(salt)}${Convert.ToBase64String(hash)}";

        Assert.True(HashUtils.VerifyPassword("pw", stored));
        Assert.True(HashUtils.NeedsRehash(stored));
    }

    [Theory]
    [InlineData("garbage")]
    [InlineData("MD5$1000$AAAA$AAAA")]
    [InlineData("PBKDF2-SHA256$many$AAAA$AAAA")]
    [InlineData("PBKDF2-SHA256$0$AAAA$AAAA")]
    [InlineData("PBKDF2-SHA256$1000$not base64!$AAAA")]
    [InlineData("PBKDF2-SHA256$1000$AAAA$AAAA$AAAA")]
    public void VerifyPassword_RejectsMalformedStoredValues(string stored)
    {
        // A wrong prefix, non-numeric or zero iterations, bad Base64 and an extra field each make
        // verification return false instead of throwing, and each is flagged for rehash.
        Assert.False(HashUtils.VerifyPassword("pw", stored));
        Assert.True(HashUtils.NeedsRehash(stored));
    }

    [Fact]
    public async Task GetFileHash_IsSha256HexOfContent()
    {
        var file = Path.GetTempFileName();
        try
        {
            await File.WriteAllTextAsync(file, "abc");
            const string expected = "BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD";

            // The extension and async forms must return the same uppercase hex SHA-256 digest of
            // the file's bytes.
            Assert.Equal(expected, file.GetFileHash());
            Assert.Equal(expected, await HashUtils.GetFileHashAsync(file));
        }
        finally
        {
            File.Delete(file);
        }
    }

#pragma warning disable CA1416
    [Fact]
    public void ProtectedDataHandler_WritesAndReadsBackWithMasterPassword()
    {
        var root = Directory.CreateTempSubdirectory("pellazo-protected-");
        var dataHome = new DirectoryInfo(Path.Combine(root.FullName, "share"));
        var previous = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome.FullName);
        try
        {
            // The first argument becomes a folder under the data home. A key containing a slash
            // becomes a file name with an underscore and a .bin extension.
            var handler = new ProtectedDataHandler("Pellazo.Tests", "master password");

            handler.WriteProtectedData("api/token", "s3cret value");

            var file = Path.Combine(dataHome.FullName, "Pellazo.Tests", "api_token.bin");
            Assert.True(File.Exists(file));
            // The stored bytes must not contain the plain text.
            Assert.DoesNotContain("s3cret", Encoding.UTF8.GetString(File.ReadAllBytes(file)));
            Assert.Equal("s3cret value", handler.ReadProtectedData("api/token"));

            // Only where a master password is required: a different password fails to decrypt, and
            // a missing one is rejected on write.
            if (ProtectedDataHandler.IsMasterPasswordRequired)
            {
                Assert.ThrowsAny<CryptographicException>(() => new ProtectedDataHandler("Pellazo.Tests", "other").ReadProtectedData("api/token"));
                var ex = Assert.Throws<ArgumentException>(() => new ProtectedDataHandler("Pellazo.Tests").WriteProtectedData("x", "y"));
                Assert.StartsWith("Parameter 'MasterPassword' of 'ProtectWithMasterPassword' must not be null, empty or whitespace.", ex.Message);
            }

            handler.DeleteProtectedData("api/token");
            // After deletion, reading returns null instead of throwing.
            Assert.Null(handler.ReadProtectedData("api/token"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", previous);
            root.Delete(recursive: true);
        }
    }
#pragma warning restore CA1416
}
