/*
 * Creates the six navigation entries of the data services builder plugin and keeps five of them in
 * step with whether a project is currently loaded. Each entry points at one page type and has no
 * children. The constructor subscribes this instance to current-project change messages on the
 * supplied messenger. Each later message runs Receive, which reads the accessor rather than the
 * message and sets the enabled flag on every entry except Projects.
 */
using System.CodeDom.Compiler;
using CommunityToolkit.Mvvm.Messaging;
using Pellazo.Desktop.WinUi.Abstractions;
using Pellazo.Desktop.WinUi.Abstractions.Projects;
using Pellazo.Desktop.WinUi.Messaging;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Pages;
using Pellazo.Desktop.WinUi.ViewModels;
using WinRT;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Logic
{
    public sealed class NavigationHandler : IRecipient<CurrentProfileChangedMessage<Project>>
    {
        /// <summary>
        /// Queried on each change message, because Receive takes the enabled state from here and
        /// ignores the message contents.
        /// </summary>
        private readonly ICurrentProfileAccessor<Project> _currentProjectAccessor;

        private readonly IMessenger _messenger;

        public PluginNavigationItem ProjectsItem { get; }

        public PluginNavigationItem DatabaseItem { get; }

        public PluginNavigationItem OutputItem { get; }

        public PluginNavigationItem OptionsItem { get; }

        public PluginNavigationItem AdvancedItem { get; }

        public PluginNavigationItem GenerationItem { get; }

        public NavigationHandler(
            ICurrentProfileAccessor<Project> currentProjectAccessor,
            IMessenger messenger)
        {
            _currentProjectAccessor = currentProjectAccessor;
            _messenger = messenger;

            // Subscribing through the IRecipient interface this class implements means that any
            // later send of this message type on the same messenger calls Receive.
            _messenger.Register<CurrentProfileChangedMessage<Project>>(this);

            // Only this entry is set enabled here, and Receive never changes it, so it stays
            // enabled with or without a current project.
            ProjectsItem = new PluginNavigationItem(
                id: "DataServicesBuilder.Projects",
                displayName: "Projects",
                icon: null,
                pageType: typeof(ProjectsPage),
                children: Array.Empty<IPluginNavigationItem>()
            )
            {
                IsEnabled = true
            };

            // This and the next four entries are created without setting IsEnabled, so until the
            // first change message their state is the PluginNavigationItem default.
            DatabaseItem = new PluginNavigationItem(
                id: "DataServicesBuilder.Database",
                displayName: "Database",
                icon: null,
                pageType: typeof(DatabasePage),
                children: Array.Empty<IPluginNavigationItem>()
            );

            OutputItem = new PluginNavigationItem(
                id: "DataServicesBuilder.Output",
                displayName: "Output",
                icon: null,
                pageType: typeof(OutputPage),
                children: Array.Empty<IPluginNavigationItem>()
            );

            OptionsItem = new PluginNavigationItem(
                id: "DataServicesBuilder.Options",
                displayName: "Options",
                icon: null,
                pageType: typeof(OptionsPage),
                children: Array.Empty<IPluginNavigationItem>()
            );

            AdvancedItem = new PluginNavigationItem(
                id: "DataServicesBuilder.Advanced",
                displayName: "Advanced",
                icon: null,
                pageType: typeof(AdvancedPage),
                children: Array.Empty<IPluginNavigationItem>()
            );

            GenerationItem = new PluginNavigationItem(
                id: "DataServicesBuilder.Generation",
                displayName: "Generation",
                icon: null,
                pageType: typeof(GenerationPage),
                children: Array.Empty<IPluginNavigationItem>()
            );
        }

        public void Receive(CurrentProfileChangedMessage<Project> message)
        {
            // For example, when the current project is cleared, HasCurrentProfile is false and all
            // five dependent entries are disabled together; choosing a project later sets all five
            // back to true.
            var enabled = _currentProjectAccessor.HasCurrentProfile;

            DatabaseItem.IsEnabled = enabled;
            OutputItem.IsEnabled = enabled;
            OptionsItem.IsEnabled = enabled;
            AdvancedItem.IsEnabled = enabled;
            GenerationItem.IsEnabled = enabled;
        }
    }
}
