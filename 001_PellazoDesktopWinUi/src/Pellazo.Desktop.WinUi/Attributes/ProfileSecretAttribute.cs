namespace Pellazo.Desktop.WinUi.Attributes;

/// <summary>
/// Indicates that a profile field contains a secret/credential that must be protected at rest.
/// The binder uses plugin-based hooks on save/load to encrypt/decrypt the value transparently.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class ProfileSecretAttribute : Attribute;
