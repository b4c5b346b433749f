/*
 * Replaces the Radzen data grid's visible texts, tooltip titles and aria-labels listed below with
 * localized strings from RadzenLoc. The assignments run in OnInitialized, once per component
 * instance, before the base initialization. The CascadingTypeParameter attribute lets child
 * components such as columns take TItem from this grid instead of naming it themselves.
 */
using Microsoft.AspNetCore.Components;
using Radzen.Blazor;
using Pellazo.Razor.Resources;

namespace Pellazo.Razor.Components.Radzen;

/// <summary>
/// A <see cref="RadzenDataGrid{TItem}"/> with Radzen's built-in English texts replaced
/// by localised strings from <see cref="RadzenLoc"/>.
/// </summary>
[CascadingTypeParameter(nameof(TItem))]
public class RzDataGrid<TItem> : RadzenDataGrid<TItem>
{
    /// <summary>
    /// In ComponentBase, OnInitialized follows the first parameter assignment. These values
    /// therefore take the place of any of the same texts passed as parameters on first render.
    /// </summary>
    protected override void OnInitialized()
    {
        // The texts are set before base.OnInitialized, so the localized values are already in
        // place while the base initialization runs.
        SetTranslations();
        base.OnInitialized();
    }

    /// <summary>
    /// Each line copies one RadzenLoc property into the grid property with the same name minus the
    /// DataGrid prefix. Localizing another text therefore takes a new resource entry plus one line
    /// here.
    /// </summary>
    private void SetTranslations()
    {
        // Visible labels come first: filter operators and buttons, the column picker, the grouping
        // panel, the empty message and the page size.
        AllColumnsText = RadzenLoc.DataGridAllColumnsText;
        AndOperatorText = RadzenLoc.DataGridAndOperatorText;
        ApplyFilterText = RadzenLoc.DataGridApplyFilterText;
        ClearFilterText = RadzenLoc.DataGridClearFilterText;
        ColumnsShowingText = RadzenLoc.DataGridColumnsShowingText;
        ColumnsText = RadzenLoc.DataGridColumnsText;
        ContainsText = RadzenLoc.DataGridContainsText;
        CustomText = RadzenLoc.DataGridCustomText;
        DoesNotContainText = RadzenLoc.DataGridDoesNotContainText;
        EmptyText = RadzenLoc.DataGridEmptyText;
        EndsWithText = RadzenLoc.DataGridEndsWithText;
        EnumFilterSelectText = RadzenLoc.DataGridEnumFilterSelectText;
        EnumNullFilterText = RadzenLoc.DataGridEnumNullFilterText;
        EqualsText = RadzenLoc.DataGridEqualsText;
        FilterText = RadzenLoc.DataGridFilterText;
        GreaterThanOrEqualsText = RadzenLoc.DataGridGreaterThanOrEqualsText;
        GreaterThanText = RadzenLoc.DataGridGreaterThanText;
        GroupPanelText = RadzenLoc.DataGridGroupPanelText;
        InText = RadzenLoc.DataGridInText;
        IsEmptyText = RadzenLoc.DataGridIsEmptyText;
        IsNotEmptyText = RadzenLoc.DataGridIsNotEmptyText;
        IsNotNullText = RadzenLoc.DataGridIsNotNullText;
        IsNullText = RadzenLoc.DataGridIsNullText;
        LessThanOrEqualsText = RadzenLoc.DataGridLessThanOrEqualsText;
        LessThanText = RadzenLoc.DataGridLessThanText;
        NotEqualsText = RadzenLoc.DataGridNotEqualsText;
        NotInText = RadzenLoc.DataGridNotInText;
        OrOperatorText = RadzenLoc.DataGridOrOperatorText;
        PageSizeText = RadzenLoc.DataGridPageSizeText;
        StartsWithText = RadzenLoc.DataGridStartsWithText;

        // aria-label/title strings consumed by RadzenDataGrid internals.
        CollapseAllTitle = RadzenLoc.DataGridCollapseAllTitle;
        ExpandAllTitle = RadzenLoc.DataGridExpandAllTitle;
        FirstPageTitle = RadzenLoc.DataGridFirstPageTitle;
        LastPageTitle = RadzenLoc.DataGridLastPageTitle;
        NextPageTitle = RadzenLoc.DataGridNextPageTitle;
        PageTitleFormat = RadzenLoc.DataGridPageTitleFormat;
        PrevPageTitle = RadzenLoc.DataGridPrevPageTitle;

        // These are aria-labels and button labels for expanding rows and groups, removing groups,
        // filter inputs, paging buttons and the column chooser.
        ExpandChildItemAriaLabel = RadzenLoc.DataGridExpandChildItemAriaLabel;
        ExpandGroupAriaLabel = RadzenLoc.DataGridExpandGroupAriaLabel;
        FilterOperatorAriaLabel = RadzenLoc.DataGridFilterOperatorAriaLabel;
        FilterToggleAriaLabel = RadzenLoc.DataGridFilterToggleAriaLabel;
        FilterValueAriaLabel = RadzenLoc.DataGridFilterValueAriaLabel;
        FirstPageAriaLabel = RadzenLoc.DataGridFirstPageAriaLabel;
        LastPageAriaLabel = RadzenLoc.DataGridLastPageAriaLabel;
        LogicalOperatorAriaLabel = RadzenLoc.DataGridLogicalOperatorAriaLabel;
        NextPageAriaLabel = RadzenLoc.DataGridNextPageAriaLabel;
        NextPageLabel = RadzenLoc.DataGridNextPageLabel;
        PageAriaLabelFormat = RadzenLoc.DataGridPageAriaLabelFormat;
        PrevPageAriaLabel = RadzenLoc.DataGridPrevPageAriaLabel;
        PrevPageLabel = RadzenLoc.DataGridPrevPageLabel;
        RemoveGroupAriaLabel = RadzenLoc.DataGridRemoveGroupAriaLabel;
        SecondFilterOperatorAriaLabel = RadzenLoc.DataGridSecondFilterOperatorAriaLabel;
        SecondFilterValueAriaLabel = RadzenLoc.DataGridSecondFilterValueAriaLabel;
        SelectVisibleColumnsAriaLabel = RadzenLoc.DataGridSelectVisibleColumnsAriaLabel;
    }
}
