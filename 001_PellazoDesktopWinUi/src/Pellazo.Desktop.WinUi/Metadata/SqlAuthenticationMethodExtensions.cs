using Microsoft.Data.SqlClient;

namespace Pellazo.Desktop.WinUi.Metadata;
/// <summary>
/// All three methods map every case the same way, so a method that needs credentials needs both UID
/// and PWD. For ActiveDirectoryServicePrincipal these hold the client id and the client secret. Any
/// method that is not listed falls to false, including NotSpecified, so callers will not ask for
/// credentials for such methods. When a new method is added to one switch, the other two must be
/// kept in step, or the UID and PWD checks will disagree.
/// </summary>
public static class SqlAuthenticationMethodExtensions
{
    /// <summary>
    /// Determines whether the specified <see cref="SqlAuthenticationMethod"/> requires
    /// explicit SQL credentials (UID and PWD) within the connection string.
    /// </summary>
    /// <param name="method">
    /// The <see cref="SqlAuthenticationMethod"/> to evaluate.
    /// </param>
    /// <returns>
    /// <see langword="true"/> if the authentication method requires UID and PWD,
    /// <see langword="false"/> if it uses integrated or token-based authentication.
    /// </returns>
    public static bool RequiresCredentials(this SqlAuthenticationMethod method)
        => method switch
        {
            SqlAuthenticationMethod.SqlPassword => true,
            SqlAuthenticationMethod.ActiveDirectoryInteractive => false,
            SqlAuthenticationMethod.ActiveDirectoryPassword => true,
            SqlAuthenticationMethod.ActiveDirectoryIntegrated => false,
            SqlAuthenticationMethod.ActiveDirectoryManagedIdentity => false,
            SqlAuthenticationMethod.ActiveDirectoryServicePrincipal => true,
            SqlAuthenticationMethod.ActiveDirectoryDefault => false,
            _ => false
        };

    /// <summary>
    /// Determines whether the specified <see cref="SqlAuthenticationMethod"/> requires
    /// a User ID (<c>UID</c>) to be supplied in the connection string.
    /// </summary>
    /// <param name="method">
    /// The <see cref="SqlAuthenticationMethod"/> to evaluate.
    /// </param>
    /// <returns>
    /// <see langword="true"/> if a User ID is required, otherwise <see langword="false"/>.
    /// </returns>
    public static bool RequiresUserId(this SqlAuthenticationMethod method)
        => method switch
        {
            SqlAuthenticationMethod.SqlPassword => true,
            SqlAuthenticationMethod.ActiveDirectoryInteractive => false,
            SqlAuthenticationMethod.ActiveDirectoryPassword => true,
            SqlAuthenticationMethod.ActiveDirectoryIntegrated => false,
            SqlAuthenticationMethod.ActiveDirectoryManagedIdentity => false,
            SqlAuthenticationMethod.ActiveDirectoryServicePrincipal => true,
            SqlAuthenticationMethod.ActiveDirectoryDefault => false,
            _ => false
        };

    /// <summary>
    /// Determines whether the specified <see cref="SqlAuthenticationMethod"/> requires
    /// a password (<c>PWD</c>) to be supplied in the connection string.
    /// </summary>
    /// <param name="method">
    /// The <see cref="SqlAuthenticationMethod"/> to evaluate.
    /// </param>
    /// <returns>
    /// <see langword="true"/> if a password is required, otherwise <see langword="false"/>.
    /// </returns>
    public static bool RequiresPassword(this SqlAuthenticationMethod method)
        => method switch
        {
            SqlAuthenticationMethod.SqlPassword => true,
            SqlAuthenticationMethod.ActiveDirectoryInteractive => false,
            SqlAuthenticationMethod.ActiveDirectoryPassword => true,
            SqlAuthenticationMethod.ActiveDirectoryIntegrated => false,
            SqlAuthenticationMethod.ActiveDirectoryManagedIdentity => false,
            SqlAuthenticationMethod.ActiveDirectoryServicePrincipal => true,
            SqlAuthenticationMethod.ActiveDirectoryDefault => false,
            _ => false
        };
}
