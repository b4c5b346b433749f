using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Pellazo.Desktop.WinUi.Messaging;

/// <summary>
/// Message that indicates the current profile has changed (if <see cref="ValueChangedMessage{T}.Value"/> is null means it was deactivated).
/// </summary>
/// <seealso cref="ValueChangedMessage{T}"/>
public sealed class CurrentProfileChangedMessage<TProfile>(TProfile value) : ValueChangedMessage<TProfile>(value)
    where TProfile : class;
