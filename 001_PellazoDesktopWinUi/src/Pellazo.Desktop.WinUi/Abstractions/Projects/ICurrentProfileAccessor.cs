namespace Pellazo.Desktop.WinUi.Abstractions.Projects;

/// <summary>
/// Provides read access to the currently active profile.
/// A <see langword="null"/> value indicates that no active profile is available.
/// </summary>
public interface ICurrentProfileAccessor<TProfile> where TProfile : class
{
    /// <summary>
    /// Gets the currently active profile, or <see langword="null"/> if no profile is active.
    /// </summary>
    TProfile? CurrentProfile { get; }

    /// <summary>
    /// Indicates whether a profile is currently active.
    /// </summary>
    bool HasCurrentProfile { get; }

    /// <summary>
    /// Indicates whether a profile is currently active using the default null-based check.
    /// This property is intended as an implementation helper.
    /// </summary>
    bool HasCurrentProfileDefault => CurrentProfile is not null;
}
