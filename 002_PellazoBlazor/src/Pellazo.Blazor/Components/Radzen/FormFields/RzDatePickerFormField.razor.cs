/*
 * Renders a Radzen date picker inside the shared form-field shell. BuildRenderTree opens
 * RzFormFieldShell, gives it this component as its Owner and passes BuildPicker as the shell's
 * child content, so the shell decides where the picker appears. BuildPicker then forwards each
 * parameter to RadzenDatePicker<TValue>, whether it is declared here or inherited from the base
 * (such as AllowClear, Culture, Value and the step sizes). No parameter value is transformed on
 * the way. Binding is handed straight through, so the picker raises ValueChanged to the consumer's
 * callback.
 */
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Radzen;
using Radzen.Blazor;
using Pellazo.Blazor.Components.Radzen.Abstractions;

namespace Pellazo.Blazor.Components.Radzen.FormFields;

/// <summary>
/// A date-picker form field built on <see cref="RzDateTimeFormFieldBase{TValue}"/>.
/// TValue is the bound value type of the picker.
/// The picker is rendered inside the shared form-field shell.
/// </summary>
public class RzDatePickerFormField<TValue> : RzDateTimeFormFieldBase<TValue>
{
    [Parameter]
    public string ButtonClass { get; set; } = default!;

    [Parameter]
    public EventCallback<DateTime?> Change { get; set; }

    [Parameter]
    public string DateFormat { get; set; } = default!;

    [Parameter]
    public RenderFragment FooterTemplate { get; set; } = default!;

    /// <summary>
    /// The default of "24" is what reaches the picker unless a consumer overrides it.
    /// </summary>
    [Parameter]
    public string HourFormat { get; set; } = "24";

    [Parameter]
    public bool Immediate { get; set; } = default!;

    [Parameter]
    public DateTime? InitialViewDate { get; set; } = default!;

    [Parameter]
    public DateTimeKind Kind { get; set; } = default!;

    [Parameter]
    public DateTime? Max { get; set; } = default!;

    [Parameter]
    public DateTime? Min { get; set; } = default!;

    [Parameter]
    public bool Multiple { get; set; }

    [Parameter]
    public EventCallback<DateTime?> OkClick { get; set; } = default!;

    [Parameter]
    public bool PadHours { get; set; } = default!;

    [Parameter]
    public bool PadMinutes { get; set; } = default!;

    [Parameter]
    public bool PadSeconds { get; set; } = default!;

    /// <summary>
    /// Left null by default and forwarded as is, so a custom parser reaches the picker only when a
    /// consumer sets one.
    /// </summary>
    [Parameter]
    public Func<string, DateTime?> ParseInput { get; set; } = default!;

    [Parameter]
    public bool ShowButton { get; set; } = true;

    [Parameter]
    public bool ShowCalendarWeek { get; set; } = default!;

    [Parameter]
    public bool ShowDays { get; set; } = true;

    [Parameter]
    public bool ShowHour { get; set; } = true;

    [Parameter]
    public bool ShowInput { get; set; } = true;

    [Parameter]
    public bool ShowMinutes { get; set; } = true;

    [Parameter]
    public bool ShowSeconds { get; set; } = default!;

    [Parameter]
    public bool ShowTime { get; set; } = default!;

    [Parameter]
    public bool ShowTimeOkButton { get; set; } = true;

    [Parameter]
    public bool TimeOnly { get; set; } = default!;

    [Parameter]
    public string YearFormat { get; set; } = "yyyy";

    [Parameter]
    public Func<int, string> YearFormatter { get; set; } = default!;

    /// <summary>
    /// The upper bound is the current year plus thirty, evaluated once when the instance is
    /// created. A component that lives across a year change keeps the older bound until the
    /// consumer passes YearRange explicitly.
    /// </summary>
    [Parameter]
    public string YearRange { get; set; } = $"1950:{DateTime.Now.AddYears(30).Year}";

    [Inject]
    private NavigationManager NavigationManager { get; set; } = default!;

    [Inject]
    private Pellazo.Blazor.Icons.IIconSet Icons { get; set; } = default!;

    [Inject]
    private DialogService DialogService { get; set; } = default!;

    /// <summary>
    /// Builds only the shell, with sequence numbers 0 to 2. The cast to IRzFormField passes this
    /// component through the interface the shell's Owner parameter uses. The cast to RenderFragment
    /// turns the BuildPicker method group into the delegate type the ChildContent attribute
    /// expects.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<RzFormFieldShell>(0);
        builder.AddComponentParameter(1, "Owner", (IRzFormField)this);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildPicker);
        builder.CloseComponent();
    }

    /// <summary>
    /// Runs when the shell invokes its child content, not directly from BuildRenderTree. Sequence
    /// numbers are constant literals rising in source order, which lets Blazor's diff match each
    /// parameter frame across renders. A new parameter needs its own fixed number and must not
    /// reuse an existing one.
    /// </summary>
    private void BuildPicker(RenderTreeBuilder builder)
    {
        builder.OpenComponent<RadzenDatePicker<TValue>>(3);
        builder.AddComponentParameter(4, "AllowClear", AllowClear);
        builder.AddComponentParameter(5, "AllowInput", AllowInput);
        // Passes the inherited Attributes collection through unchanged.
        builder.AddComponentParameter(6, "Attributes", this.Attributes);
        builder.AddComponentParameter(7, "ButtonClass", ButtonClass);
        builder.AddComponentParameter(8, "Change", Change);
        builder.AddComponentParameter(9, "ContextMenu", ContextMenu);
        builder.AddComponentParameter(10, "Culture", Culture);
        builder.AddComponentParameter(11, "DateFormat", DateFormat);
        builder.AddComponentParameter(12, "Disabled", Disabled);
        builder.AddComponentParameter(13, "FieldIdentifier", FieldIdentifier);
        builder.AddComponentParameter(14, "FooterTemplate", FooterTemplate);
        builder.AddComponentParameter(15, "HourFormat", HourFormat);
        builder.AddComponentParameter(16, "HoursStep", HoursStep);
        builder.AddComponentParameter(17, "Immediate", Immediate);
        builder.AddComponentParameter(18, "InitialViewDate", InitialViewDate);
        builder.AddComponentParameter(19, "Inline", Inline);
        builder.AddComponentParameter(20, "InputAttributes", InputAttributes);
        builder.AddComponentParameter(21, "InputClass", InputClass);
        builder.AddComponentParameter(22, "InputSize", InputSize);
        builder.AddComponentParameter(23, "Kind", Kind);
        builder.AddComponentParameter(24, "Max", Max);
        builder.AddComponentParameter(25, "Min", Min);
        builder.AddComponentParameter(26, "MinutesStep", MinutesStep);
        builder.AddComponentParameter(27, "Multiple", Multiple);
        builder.AddComponentParameter(28, "Name", Name);
        builder.AddComponentParameter(29, "OkClick", OkClick);
        builder.AddComponentParameter(30, "PadHours", PadHours);
        builder.AddComponentParameter(31, "PadMinutes", PadMinutes);
        builder.AddComponentParameter(32, "PadSeconds", PadSeconds);
        builder.AddComponentParameter(33, "ParseInput", ParseInput);
        builder.AddComponentParameter(34, "Placeholder", Placeholder);
        builder.AddComponentParameter(35, "PopupRenderMode", PopupRenderMode);
        builder.AddComponentParameter(36, "ReadOnly", ReadOnly);
        builder.AddComponentParameter(37, "SecondsStep", SecondsStep);
        builder.AddComponentParameter(38, "ShowButton", ShowButton);
        builder.AddComponentParameter(39, "ShowCalendarWeek", ShowCalendarWeek);
        builder.AddComponentParameter(40, "ShowDays", ShowDays);
        builder.AddComponentParameter(41, "ShowHour", ShowHour);
        builder.AddComponentParameter(42, "ShowInput", ShowInput);
        builder.AddComponentParameter(43, "ShowMinutes", ShowMinutes);
        builder.AddComponentParameter(44, "ShowSeconds", ShowSeconds);
        builder.AddComponentParameter(45, "ShowTime", ShowTime);
        builder.AddComponentParameter(46, "ShowTimeOkButton", ShowTimeOkButton);
        builder.AddComponentParameter(47, "Style", Style);
        builder.AddComponentParameter(48, "TabIndex", TabIndex);
        builder.AddComponentParameter(49, "TimeOnly", TimeOnly);
        builder.AddComponentParameter(50, "UICulture", UICulture);
        // Value, ValueChanged and ValueExpression are forwarded as a set. This keeps a consumer's
        // @bind-Value wired to the picker itself, and gives the picker the expression it needs to
        // identify the bound field.
        builder.AddComponentParameter(51, "Value", Value);
        builder.AddComponentParameter(52, "ValueChanged", ValueChanged);
        builder.AddComponentParameter(53, "ValueExpression", ValueExpression);
        builder.AddComponentParameter(54, "Visible", Visible);
        builder.AddComponentParameter(55, "YearFormat", YearFormat);
        builder.AddComponentParameter(56, "YearFormatter", YearFormatter);
        builder.AddComponentParameter(57, "YearRange", YearRange);
        builder.CloseComponent();
    }
}
