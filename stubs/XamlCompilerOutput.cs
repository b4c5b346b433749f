// Stand-in for the output of the WinUI XAML compiler, which runs on Windows only.
// Included only when the desktop projects build on another OS (see each project file): for each
// XAML page it declares the base class named by the XAML root, InitializeComponent() and a field
// for each x:Name. Each project compiles only its own part, chosen by a symbol that project defines.

#if PELLAZO_DESKTOP_WINUI
// Pellazo.Desktop.WinUi
namespace Pellazo.Desktop.WinUi.Views.ContentDialog
{
    partial class ListBoxDialogContent : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        public void InitializeComponent()
        {
        }
    }

    partial class TextBoxDialogContent : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        public void InitializeComponent()
        {
        }
    }
}
#endif

#if PELLAZO_DATASERVICESBUILDER
// Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder
namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Pages
{
    partial class ProjectsPage : global::Microsoft.UI.Xaml.Controls.Page
    {
        public void InitializeComponent()
        {
        }
    }

    partial class DatabasePage : global::Microsoft.UI.Xaml.Controls.Page
    {
        public void InitializeComponent()
        {
        }
    }

    partial class OutputPage : global::Microsoft.UI.Xaml.Controls.Page
    {
        public void InitializeComponent()
        {
        }
    }

    partial class OptionsPage : global::Microsoft.UI.Xaml.Controls.Page
    {
        public void InitializeComponent()
        {
        }
    }

    partial class AdvancedPage : global::Microsoft.UI.Xaml.Controls.Page
    {
        public void InitializeComponent()
        {
        }
    }

    partial class GenerationPage : global::Microsoft.UI.Xaml.Controls.Page
    {
        public void InitializeComponent()
        {
        }
    }
}
#endif

#if PELLAZO_VERSIONMANAGER
// Pellazo.Desktop.WinUi.Toolbox.VersionManager
namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Pages
{
    partial class ProjectsPage : global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Pages.ProjectsPageBase
    {
        public void InitializeComponent()
        {
        }
    }

    partial class PackageSourcesPage : global::Microsoft.UI.Xaml.Controls.Page
    {
        public void InitializeComponent()
        {
        }
    }

    partial class SettingsPage : global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Pages.SettingsPageBase
    {
        public void InitializeComponent()
        {
        }
    }

    partial class RunPage : global::Pellazo.Desktop.WinUi.Toolbox.VersionManager.Pages.RunPageBase
    {
        public void InitializeComponent()
        {
        }
    }
}

namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager.Controls
{
    partial class BuildAndPublishResultsControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        public void InitializeComponent()
        {
        }
    }
}
#endif
