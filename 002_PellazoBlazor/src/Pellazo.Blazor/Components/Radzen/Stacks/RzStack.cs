/*
 * Radzen stack that takes its default gap from injected RzStackSettings based on orientation and
 * can append a width rule to its inline style. SetParametersAsync records whether the caller
 * passed Gap before the base class applies parameters, and OnParametersSet uses that to decide
 * whether to overwrite Gap. The Style getter composes the width rule on each read.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Configuration;
using Radzen;
using Radzen.Blazor;
using Pellazo.Blazor.Extensions.Radzen;
using Pellazo.Blazor.Enumerations.Radzen;
using Pellazo.Blazor.Models.Radzen.Settings;

namespace Pellazo.Blazor.Components.Radzen.Stacks
{
    public sealed class RzStack : RadzenStack
    {
        private bool _hasExplicitGap;

        [Inject]
        private RzStackSettings Settings { get; set; } = default!;

        [Parameter]
        public string? Width { get; set; }

        [Parameter]
        public WidthMode? WidthMode { get; set; }

        /// <summary>
        /// Reads are computed from the stored base style plus the width rule, while writes store
        /// only the base style.
        /// </summary>
        public override string Style { get => BuildStyle(); set => base.Style = value; }

        public override async Task SetParametersAsync(ParameterView parameters)
        {
            // Must be checked here, because after parameters are applied Gap cannot tell a
            // caller's value from a default set on an earlier render. Passing Gap as null still
            // counts as explicit.
            _hasExplicitGap = parameters.TryGetValue<string>(nameof(Gap), out _);

            await base.SetParametersAsync(parameters);
        }

        protected override void OnParametersSet()
        {
            base.OnParametersSet();

            if (_hasExplicitGap == false)
            {
                // Horizontal stacks use HorizontalGap and every other orientation uses
                // VerticalGap.
                Gap = Orientation == Orientation.Horizontal
                    ? Settings.HorizontalGap
                    : Settings.VerticalGap;
            }
        }

        private string BuildStyle()
        {
            // The width rule is added only when both Width and WidthMode are set.
            if (Width is null || WidthMode is null)
            {
                return base.Style;
            }

            string widthStyle = WidthMode.Value.ToCssStyle(Width);

            if (string.IsNullOrWhiteSpace(base.Style))
            {
                return widthStyle;
            }

            // Trailing spaces and semicolons are removed before joining, so a base style of
            // "color:red; " becomes "color:red; " followed by the width rule.
            return $"{base.Style.TrimEnd().TrimEnd(';')}; {widthStyle}";
        }
    }
}
