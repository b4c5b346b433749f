namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration;

/// <summary>
/// How the target version is calculated from the current version.
/// </summary>
public enum VersionStepping
{
  /// <summary>
  /// Framework major version, year since 2000, month, day.
  /// </summary>
  FrameworkYearMonthDay,

  /// <summary>
  /// Framework major version, year since 2000, month, day followed by the hour.
  /// </summary>
  FrameworkYearMonthDayHour,

  /// <summary>
  /// The build number is increased by one.
  /// </summary>
  IncreaseBuild,

  /// <summary>
  /// The major version is increased by one; the other parts are reset.
  /// </summary>
  IncreaseMajor,

  /// <summary>
  /// The minor version is increased by one; build and revision are reset.
  /// </summary>
  IncreaseMinor,

  /// <summary>
  /// A version entered by the user.
  /// </summary>
  Manual,

  /// <summary>
  /// Year, month, day, hour.
  /// </summary>
  YearMonthDayHour,
}
