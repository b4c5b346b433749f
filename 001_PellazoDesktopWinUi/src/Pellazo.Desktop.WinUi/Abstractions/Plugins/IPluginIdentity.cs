namespace Pellazo.Desktop.WinUi.Abstractions.Plugins;

/// <summary>
/// プラグインの識別子を表す
/// </summary>
public interface IPluginIdentity
{
   /// <summary>
   /// プラグインの識別子を取得する
   /// </summary>
   string Id { get; }
} // interface IPluginIdentity
