namespace Pellazo.Razor.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RadzenLoc {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RadzenLoc() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pellazo.Razor.Resources.RadzenLoc", typeof(RadzenLoc).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Columns.
        /// </summary>
        public static string DataGridAllColumnsText {
            get {
                return ResourceManager.GetString("DataGridAllColumnsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to And.
        /// </summary>
        public static string DataGridAndOperatorText {
            get {
                return ResourceManager.GetString("DataGridAndOperatorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply.
        /// </summary>
        public static string DataGridApplyFilterText {
            get {
                return ResourceManager.GetString("DataGridApplyFilterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        public static string DataGridClearFilterText {
            get {
                return ResourceManager.GetString("DataGridClearFilterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collapse all groups.
        /// </summary>
        public static string DataGridCollapseAllTitle {
            get {
                return ResourceManager.GetString("DataGridCollapseAllTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Showing {0} of {1} (filtered from {2})
        ///
        ///.
        /// </summary>
        public static string DataGridColumnsShowingText {
            get {
                return ResourceManager.GetString("DataGridColumnsShowingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Columns.
        /// </summary>
        public static string DataGridColumnsText {
            get {
                return ResourceManager.GetString("DataGridColumnsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contains.
        /// </summary>
        public static string DataGridContainsText {
            get {
                return ResourceManager.GetString("DataGridContainsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom.
        /// </summary>
        public static string DataGridCustomText {
            get {
                return ResourceManager.GetString("DataGridCustomText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Does Not Contain.
        /// </summary>
        public static string DataGridDoesNotContainText {
            get {
                return ResourceManager.GetString("DataGridDoesNotContainText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No records to display.
        /// </summary>
        public static string DataGridEmptyText {
            get {
                return ResourceManager.GetString("DataGridEmptyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ends With.
        /// </summary>
        public static string DataGridEndsWithText {
            get {
                return ResourceManager.GetString("DataGridEndsWithText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        public static string DataGridEnumFilterSelectText {
            get {
                return ResourceManager.GetString("DataGridEnumFilterSelectText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None (Null).
        /// </summary>
        public static string DataGridEnumNullFilterText {
            get {
                return ResourceManager.GetString("DataGridEnumNullFilterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Equals.
        /// </summary>
        public static string DataGridEqualsText {
            get {
                return ResourceManager.GetString("DataGridEqualsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expand all groups.
        /// </summary>
        public static string DataGridExpandAllTitle {
            get {
                return ResourceManager.GetString("DataGridExpandAllTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expand child item.
        /// </summary>
        public static string DataGridExpandChildItemAriaLabel {
            get {
                return ResourceManager.GetString("DataGridExpandChildItemAriaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expand group.
        /// </summary>
        public static string DataGridExpandGroupAriaLabel {
            get {
                return ResourceManager.GetString("DataGridExpandGroupAriaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter operator.
        /// </summary>
        public static string DataGridFilterOperatorAriaLabel {
            get {
                return ResourceManager.GetString("DataGridFilterOperatorAriaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        public static string DataGridFilterText {
            get {
                return ResourceManager.GetString("DataGridFilterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter toggle.
        /// </summary>
        public static string DataGridFilterToggleAriaLabel {
            get {
                return ResourceManager.GetString("DataGridFilterToggleAriaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter value.
        /// </summary>
        public static string DataGridFilterValueAriaLabel {
            get {
                return ResourceManager.GetString("DataGridFilterValueAriaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First Page.
        /// </summary>
        public static string DataGridFirstPageAriaLabel {
            get {
                return ResourceManager.GetString("DataGridFirstPageAriaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First.
        /// </summary>
        public static string DataGridFirstPageTitle {
            get {
                return ResourceManager.GetString("DataGridFirstPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Greater Than or Equals.
        /// </summary>
        public static string DataGridGreaterThanOrEqualsText {
            get {
                return ResourceManager.GetString("DataGridGreaterThanOrEqualsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Greater Than.
        /// </summary>
        public static string DataGridGreaterThanText {
            get {
                return ResourceManager.GetString("DataGridGreaterThanText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drag a column header here to group by that column.
        /// </summary>
        public static string DataGridGroupPanelText {
            get {
                return ResourceManager.GetString("DataGridGroupPanelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In.
        /// </summary>
        public static string DataGridInText {
            get {
                return ResourceManager.GetString("DataGridInText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Empty.
        /// </summary>
        public static string DataGridIsEmptyText {
            get {
                return ResourceManager.GetString("DataGridIsEmptyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Not Empty.
        /// </summary>
        public static string DataGridIsNotEmptyText {
            get {
                return ResourceManager.GetString("DataGridIsNotEmptyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Not Null.
        /// </summary>
        public static string DataGridIsNotNullText {
            get {
                return ResourceManager.GetString("DataGridIsNotNullText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Null.
        /// </summary>
        public static string DataGridIsNullText {
            get {
                return ResourceManager.GetString("DataGridIsNullText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Page.
        /// </summary>
        public static string DataGridLastPageAriaLabel {
            get {
                return ResourceManager.GetString("DataGridLastPageAriaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last.
        /// </summary>
        public static string DataGridLastPageTitle {
            get {
                return ResourceManager.GetString("DataGridLastPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Less Than or Equals.
        /// </summary>
        public static string DataGridLessThanOrEqualsText {
            get {
                return ResourceManager.GetString("DataGridLessThanOrEqualsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Less Than.
        /// </summary>
        public static string DataGridLessThanText {
            get {
                return ResourceManager.GetString("DataGridLessThanText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logical operator.
        /// </summary>
        public static string DataGridLogicalOperatorAriaLabel {
            get {
                return ResourceManager.GetString("DataGridLogicalOperatorAriaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next Page.
        /// </summary>
        public static string DataGridNextPageAriaLabel {
            get {
                return ResourceManager.GetString("DataGridNextPageAriaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next.
        /// </summary>
        public static string DataGridNextPageLabel {
            get {
                return ResourceManager.GetString("DataGridNextPageLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next.
        /// </summary>
        public static string DataGridNextPageTitle {
            get {
                return ResourceManager.GetString("DataGridNextPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Does Not Equal.
        /// </summary>
        public static string DataGridNotEqualsText {
            get {
                return ResourceManager.GetString("DataGridNotEqualsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not In.
        /// </summary>
        public static string DataGridNotInText {
            get {
                return ResourceManager.GetString("DataGridNotInText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Or.
        /// </summary>
        public static string DataGridOrOperatorText {
            get {
                return ResourceManager.GetString("DataGridOrOperatorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to go to page {0}.
        /// </summary>
        public static string DataGridPageAriaLabelFormat {
            get {
                return ResourceManager.GetString("DataGridPageAriaLabelFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page size.
        /// </summary>
        public static string DataGridPageSizeText {
            get {
                return ResourceManager.GetString("DataGridPageSizeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to go to page {0}.
        /// </summary>
        public static string DataGridPageTitleFormat {
            get {
                return ResourceManager.GetString("DataGridPageTitleFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prev Page.
        /// </summary>
        public static string DataGridPrevPageAriaLabel {
            get {
                return ResourceManager.GetString("DataGridPrevPageAriaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prev.
        /// </summary>
        public static string DataGridPrevPageLabel {
            get {
                return ResourceManager.GetString("DataGridPrevPageLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prev.
        /// </summary>
        public static string DataGridPrevPageTitle {
            get {
                return ResourceManager.GetString("DataGridPrevPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove column from grouping.
        /// </summary>
        public static string DataGridRemoveGroupAriaLabel {
            get {
                return ResourceManager.GetString("DataGridRemoveGroupAriaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Second filter operator.
        /// </summary>
        public static string DataGridSecondFilterOperatorAriaLabel {
            get {
                return ResourceManager.GetString("DataGridSecondFilterOperatorAriaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Second filter value.
        /// </summary>
        public static string DataGridSecondFilterValueAriaLabel {
            get {
                return ResourceManager.GetString("DataGridSecondFilterValueAriaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select visible columns.
        /// </summary>
        public static string DataGridSelectVisibleColumnsAriaLabel {
            get {
                return ResourceManager.GetString("DataGridSelectVisibleColumnsAriaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Starts With.
        /// </summary>
        public static string DataGridStartsWithText {
            get {
                return ResourceManager.GetString("DataGridStartsWithText", resourceCulture);
            }
        }
    }
}
