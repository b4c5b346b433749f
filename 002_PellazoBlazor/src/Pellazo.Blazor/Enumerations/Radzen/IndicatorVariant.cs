namespace Pellazo.Blazor.Enumerations.Radzen;

/// <summary>
/// The shape of a loading indicator.
/// </summary>
public enum IndicatorVariant
{
    /// <summary>A plain progress indicator.</summary>
    Simple,

    /// <summary>Skeleton lines of text.</summary>
    Text,

    /// <summary>A skeleton form.</summary>
    Form,

    /// <summary>A skeleton table.</summary>
    Table,

    /// <summary>A skeleton card.</summary>
    Card,
}
