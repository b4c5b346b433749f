namespace Pellazo.Blazor.Models.Authentication;

/// <summary>
/// The role of an identity in an application. The names are the values of the role claims.
/// </summary>
public enum Role
{
    /// <summary>A user.</summary>
    User,

    /// <summary>A moderator, who may do what a user may.</summary>
    Moderator,

    /// <summary>An administrator, who may do what a moderator may.</summary>
    Administrator,
}
