using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;

namespace Pellazo.Razor.Components.Radzen;

public abstract class RzFormFieldBase<TValue> : RzComponentBase
{
    [Parameter, EditorRequired] public string? Name { get; set; }

    [Parameter, EditorRequired] public string? Label { get; set; }

    [Parameter] public string? Icon { get; set; }

    [Parameter] public bool Required { get; set; }

    [Parameter] public bool ReadOnly { get; set; }

    [Parameter] public TValue? Value { get; set; }

    [Parameter] public EventCallback<TValue?> ValueChanged { get; set; }

    [Parameter] public Expression<Func<TValue>>? ValueExpression { get; set; }

    protected static string GetValidatorText(string localisedFormatString, params object[] args)
    {
        return string.Format(localisedFormatString, args);
    }
}
