using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;

namespace Pellazo.Common.Security;

/// <summary>
/// Small building blocks for protecting data: AES-GCM encryption and Windows DPAPI for the current user.
/// </summary>
public static class CryptoPrimitives
{
	/// <summary>
	/// 12 bytes is the nonce size AES-GCM is built around, and 16 bytes is the full-length tag.
	/// </summary>
	private const int NonceSizeBytes = 12;
	private const int TagSizeBytes = 16;

	/// <summary>
	/// Encrypts with AES-GCM under a fresh random 12-byte nonce, producing a 16-byte tag.
	/// </summary>
	/// <param name="key">The 128, 192 or 256 bit key.</param>
	/// <param name="plain">The bytes to encrypt.</param>
	/// <param name="associatedData">Data that is authenticated but not encrypted; the same must be given to decrypt.</param>
	/// <returns>The cipher bytes, the nonce and the authentication tag.</returns>
	public static (byte[] cipher, byte[] nonce, byte[] tag) EncryptAesGcm(byte[] key, byte[] plain, byte[]? associatedData = null)
	{
		// A fresh random nonce is made on every call, because reusing a nonce under one key breaks
		// GCM. The caller must store the nonce and tag to decrypt.
		var nonce = RandomNumberGenerator.GetBytes(NonceSizeBytes);
		// GCM is a stream mode, so the cipher is exactly as long as the plaintext.
		var cipher = new byte[plain.Length];
		var tag = new byte[TagSizeBytes];

		using var aesGcm = new AesGcm(key, TagSizeBytes);
		aesGcm.Encrypt(nonce, plain, cipher, tag, associatedData);
		return (cipher, nonce, tag);
	}

	/// <summary>
	/// Protects a string for the current Windows user (DPAPI), with the purpose as entropy.
	/// </summary>
	/// <returns>The protected bytes as Base64.</returns>
	[SupportedOSPlatform("windows")]
	public static string ProtectForCurrentUserToBase64(string value, string? purpose)
	{
		// Data protected under one purpose cannot be unprotected under another.
		var protectedBytes = ProtectedData.Protect(Encoding.UTF8.GetBytes(value), GetEntropy(purpose), DataProtectionScope.CurrentUser);
		return Convert.ToBase64String(protectedBytes);
	}

	/// <summary>
	/// Reverses <see cref="ProtectForCurrentUserToBase64(string, string?)"/>.
	/// </summary>
	/// <returns>The string, or null if the data cannot be unprotected for this user and purpose.</returns>
	[SupportedOSPlatform("windows")]
	public static string? UnprotectForCurrentUserFromBase64(string base64, string purpose)
	{
		try
		{
			var plainBytes = ProtectedData.Unprotect(Convert.FromBase64String(base64), GetEntropy(purpose), DataProtectionScope.CurrentUser);
			return Encoding.UTF8.GetString(plainBytes);
		}
		catch (Exception ex) when (ex is CryptographicException or FormatException)
		{
			// Bad Base64, a different user or purpose, or altered bytes give null instead of
			// throwing. Other exceptions still propagate.
			return null;
		}
	}

	private static byte[]? GetEntropy(string? purpose) => purpose is null ? null : Encoding.UTF8.GetBytes(purpose);
}
