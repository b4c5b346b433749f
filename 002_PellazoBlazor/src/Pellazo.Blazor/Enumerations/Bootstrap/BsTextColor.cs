namespace Pellazo.Blazor.Enumerations.Bootstrap;

/// <summary>
/// Bootstrap text colours, written as <c>text-*</c> classes. The values are shared with <see cref="BsBackgroundColor"/> and <see cref="BsTextBackgroundColor"/>.
/// </summary>
public enum BsTextColor
{
    /// <summary>No colour class.</summary>
    None = 0,

    /// <summary>The primary theme colour.</summary>
    Primary = 1,

    /// <summary>The secondary theme colour.</summary>
    Secondary = 21,

    /// <summary>The success theme colour.</summary>
    Success = 22,

    /// <summary>The warning theme colour.</summary>
    Warning = 23,

    /// <summary>The danger theme colour.</summary>
    Danger = 24,
}
