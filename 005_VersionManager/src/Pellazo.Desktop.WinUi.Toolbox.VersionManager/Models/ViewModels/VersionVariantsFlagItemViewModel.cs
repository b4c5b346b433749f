/*
 * Binds the generic flag item to the VersionVariants enum and passes the flag, the accessor pair
 * and the optional display name to the base unchanged, adding no behaviour of its own.
 */
namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;

public sealed class VersionVariantsFlagItemViewModel : FlagItemViewModel<global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration.VersionVariants>
{
  public VersionVariantsFlagItemViewModel(
    global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration.VersionVariants flag,
    Func<global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration.VersionVariants> getValue,
    Action<global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration.VersionVariants> setValue,
    string? displayName = null)
    : base(flag, getValue, setValue, displayName)
  { }
}
