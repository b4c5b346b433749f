/*
 * Holds the path segments for the identity endpoints and builds their routes as
 * "/{Prefix}/{Pattern}". The Default constants are fixed when compiled, while ValidateRoute and
 * StatusRoute are rebuilt from the current properties each time they are read.
 * GetValidateRedirectUri appends an escaped return address to the validate route.
 */
namespace Pellazo.Blazor.Models.Authentication;

public sealed record AuthenticationEndpointRouteBuilderOptions {
    #region Defaults

    public const string DefaultPrefix = "Identity";
    public const string DefaultStatusPattern = "Status";
    public const string DefaultResetPasswordPattern = "ResetPassword";
    public const string DefaultSignUpPattern = "SignUp";
    public const string DefaultSignInPattern = "SignIn";
    public const string DefaultValidatePattern = "Validate";
    public const string DefaultEditProfilePattern = "EditProfile";
    public const string DefaultSignOutPattern = "SignOut";

    /// <summary>
    /// These routes are built only from the Default constants, so they keep the "/Identity/..."
    /// form even after Prefix or a pattern property is changed.
    /// </summary>
    public const string DefaultStatusRoute = $"/{DefaultPrefix}/{DefaultStatusPattern}";
    public const string DefaultResetPasswordRoute = $"/{DefaultPrefix}/{DefaultResetPasswordPattern}";
    public const string DefaultSignUpRoute = $"/{DefaultPrefix}/{DefaultSignUpPattern}";
    public const string DefaultSignInRoute = $"/{DefaultPrefix}/{DefaultSignInPattern}";
    public const string DefaultValidateRoute = $"/{DefaultPrefix}/{DefaultValidatePattern}";
    public const string DefaultEditProfileRoute = $"/{DefaultPrefix}/{DefaultEditProfilePattern}";
    public const string DefaultSignOutRoute = $"/{DefaultPrefix}/{DefaultSignOutPattern}";

    #endregion

    #region Constructors

    /// <summary>
    /// Starting every property from its Default constant makes a new instance match the Default
    /// routes until a caller overrides a segment.
    /// </summary>
    public AuthenticationEndpointRouteBuilderOptions() {
        Prefix = DefaultPrefix;
        StatusPattern = DefaultStatusPattern;
        ResetPasswordPattern = DefaultResetPasswordPattern;
        SignUpPattern = DefaultSignUpPattern;
        SignInPattern = DefaultSignInPattern;
        ValidatePattern = DefaultValidatePattern;
        EditProfilePattern = DefaultEditProfilePattern;
        SignOutPattern = DefaultSignOutPattern;
    }

    #endregion

    #region Properties

    public string Prefix { get; set; }
    public string StatusPattern { get; set; }
    public string ResetPasswordPattern { get; set; }
    public string SignUpPattern { get; set; }
    public string SignInPattern { get; set; }
    public string ValidatePattern { get; set; }
    public string EditProfilePattern { get; set; }
    public string SignOutPattern { get; set; }
    
    /// <summary>
    /// Computed on each read, so setting Prefix to "Account" yields "/Account/Validate" without any
    /// other change.
    /// </summary>
    public string ValidateRoute => $"/{Prefix}/{ValidatePattern}";
    public string StatusRoute => $"/{Prefix}/{StatusPattern}";

    #endregion

    #region Methods

    /// <summary>
    /// Gets the address the identity provider returns to: the validation endpoint, which then redirects to <paramref name="returnUrl"/> (by default <c>/</c>).
    /// </summary>
    public string GetValidateRedirectUri(string? returnUrl)
        => $"{ValidateRoute}?returnUrl={Uri.EscapeDataString(string.IsNullOrWhiteSpace(returnUrl) ? "/" : returnUrl)}";

    #endregion
}
