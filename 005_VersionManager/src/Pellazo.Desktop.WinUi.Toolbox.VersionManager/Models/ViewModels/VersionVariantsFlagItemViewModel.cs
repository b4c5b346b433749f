namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;

public sealed class VersionVariantsFlagItemViewModel : FlagItemViewModel<global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration.VersionVariants>
{
  public VersionVariantsFlagItemViewModel(
    global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration.VersionVariants flag,
    Func<global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration.VersionVariants> GetValue,
    Action<global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration.VersionVariants> SetValue,
    string? displayName = null)
    : base(flag, GetValue, SetValue, displayName)
  { }
}
