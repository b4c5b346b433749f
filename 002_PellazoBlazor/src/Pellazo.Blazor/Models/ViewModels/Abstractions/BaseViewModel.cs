using System.ComponentModel;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Pellazo.Blazor.Models.ViewModels.Abstractions;

/// <summary>
/// Base class for all view models, providing common properties and behaviors.
/// </summary>
public abstract partial class BaseViewModel : ObservableObject
{
    /// <summary>
    /// An optional event triggered when any property of the view model changes, allowing parent components or services to react to changes in the view model's state.
    /// </summary>
    public event Action? Changed;

    /// <summary>
    /// Represents the CSS classes to be applied to the component, allowing for dynamic styling based on the view model's state.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FullCssClasses))]
    public partial string? Css { get; set; }

    /// <summary>
    /// An optional identifier for the component, allowing for easier testing, targeting in CSS or JavaScript, or accessibility improvements.
    /// </summary>
    [ObservableProperty]
    public partial string? Id { get; set; }

    /// <summary>
    /// Indicates whether the block should be visible, allowing for dynamic toggling of the component's visibility without removing it from the DOM.
    /// </summary>
    [ObservableProperty]
    public partial bool IsVisible { get; set; }

    /// <summary>
    /// The full, processed CSS class string for the component, combining classes from <see cref="Css"/> into a single string.
    /// </summary>
    public virtual string FullCssClasses => (Css ?? "").Trim();

    /// <summary>
    /// Makes the component visible by setting <see cref="IsVisible"/> to true, allowing the Razor component to render its content.
    /// </summary>
    protected void ShowCore()
    {
        // The generated setter only notifies when the value actually changes, so showing an
        // already visible component raises neither PropertyChanged nor Changed.
        IsVisible = true;
    }

    /// <summary>
    /// Hides the component and then resets its internal fields. This method can be called by other components in order to hide
    /// the component without a user action.
    /// </summary>
    public async Task HideAsync()
    {
        // Visibility drops before the reset runs. The hide is therefore notified even if
        // ResetAsync throws.
        IsVisible = false;

        await ResetAsync();
    }

    /// <summary>
    /// Resets the Dialog's internal fields to their default values. This method can be called before performing an action and/or after certain user actions, to ensure that the Dialog is in a clean state for the next interaction.
    /// </summary>
    protected virtual Task ResetAsync()
    {
        // The base reset does nothing, so overrides need not call it.
        return Task.CompletedTask;
    }

    /// <summary>
    /// Overrides the base <see cref="OnPropertyChanged"/> method to raise the <see cref="Changed"/> event whenever a observable property changes.
    /// </summary>
    /// <param name="e">The event data containing the name of the changed property.</param>
    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        // PropertyChanged subscribers hear of the change before Changed handlers. Changed fires
        // once per notified property, so setting Css raises it twice: once for Css and once for
        // FullCssClasses.
        base.OnPropertyChanged(e);
        RaiseChangedEvent();
    }

    /// <summary>
    /// Raises the <see cref="Changed"/> event.
    /// </summary>
    protected void RaiseChangedEvent()
    {
        // Invoking through ?. makes raising with no subscribers a no-op.
        Changed?.Invoke();
    }
}
