using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Pellazo.Desktop.WinUi.ViewModels;

/// <summary>
/// Presents one flag of a <see cref="FlagsAttribute"/> enumeration value as a selectable item.
/// </summary>
/// <typeparam name="TEnum">The flags enumeration.</typeparam>
public class FlagItemViewModel<TEnum> : ObservableObject
    where TEnum : struct, Enum
{
    #region Fields

    /// <summary>
    /// The flag this item stands for.
    /// </summary>
    private readonly TEnum _flag;

    /// <summary>
    /// Reads the combined value.
    /// </summary>
    private readonly Func<TEnum> _getValue;

    /// <summary>
    /// Writes the combined value.
    /// </summary>
    private readonly Action<TEnum> _setValue;

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="FlagItemViewModel{TEnum}"/> class.
    /// </summary>
    /// <param name="flag">The flag this item stands for.</param>
    /// <param name="getValue">Reads the combined value.</param>
    /// <param name="setValue">Writes the combined value.</param>
    /// <param name="displayName">The name shown; <see langword="null"/> for the flag's name.</param>
    public FlagItemViewModel(TEnum flag, Func<TEnum> getValue, Action<TEnum> setValue, string? displayName = null)
    {
        _flag = flag;
        _getValue = getValue;
        _setValue = setValue;
        DisplayName = displayName ?? flag.ToString();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the name shown for the flag.
    /// </summary>
    public string DisplayName { get; }

    /// <summary>
    /// Gets or sets a value indicating whether the combined value contains the flag.
    /// </summary>
    public bool IsSelected
    {
        get => _getValue().HasFlag(_flag);
        set
        {
            if (value == IsSelected) return;

            var bits = ToBits(_getValue());
            bits = value ? bits | ToBits(_flag) : bits & ~ToBits(_flag);

            _setValue((TEnum)Enum.ToObject(typeof(TEnum), bits));
            OnPropertyChanged();
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Raises the change notification of <see cref="IsSelected"/> after the combined value has changed elsewhere.
    /// </summary>
    public void Refresh()
        => OnPropertyChanged(nameof(IsSelected));

    /// <summary>
    /// Gets the bits of an enumeration value.
    /// </summary>
    /// <param name="value">The value.</param>
    private static ulong ToBits(TEnum value)
        => Unsafe.SizeOf<TEnum>() switch
        {
            1 => Unsafe.As<TEnum, byte>(ref value),
            2 => Unsafe.As<TEnum, ushort>(ref value),
            4 => Unsafe.As<TEnum, uint>(ref value),
            _ => Unsafe.As<TEnum, ulong>(ref value)
        };

    #endregion
}
