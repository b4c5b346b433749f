/*
 * Builds a private dependency-injection container when the host calls Initialize, registering the
 * host's settings store and dialog service alongside the plug-in's own stores, view models and
 * pages. BuildNavigation then draws the project store and messenger from that container to build
 * the navigation tree. CreatePage resolves pages from the same container, so Initialize must run
 * first; until then both paths throw.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using System;
using System.Reflection;
using Pellazo.Desktop.WinUi.Abstractions;
using Pellazo.Desktop.WinUi.Abstractions.Plugins;
using Pellazo.Desktop.WinUi.Abstractions.Projects;
using Pellazo.Desktop.WinUi.Messaging;
using Pellazo.Desktop.WinUi.Models;
using Pellazo.Desktop.WinUi.Services.Contracts;
using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Logic;
using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.Configuration;
using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Models.ViewModels;
using Pellazo.Desktop.WinUi.Toolbox.VersionManager.Pages;
using Pellazo.Desktop.WinUi.ViewModels;

namespace Pellazo.Desktop.WinUi.Toolbox.VersionManager
{
    public sealed class VersionManagerPlugin : IPlugin, IPluginIdentity
    {
        /// <summary>
        /// Stays null until Initialize builds the container; CreatePage and BuildNavigation check
        /// it and throw while it is null.
        /// </summary>
        private ServiceProvider? _services;
        /// <summary>
        /// Holds the handler whose four items become the children of RootNavigationItem.
        /// </summary>
        private NavigationHandler? _navigationHandler;

        /// <summary>
        /// Gets the services of the plug-in once it is initialized.
        /// </summary>
        internal IServiceProvider? Services => _services;

        public string Id => "VersionManager";
        public string DisplayName => "Version Manager";
        public string Author => "Sam K.";
        public string Description => "Manager for Assembly and Package versioning.";
        /// <summary>
        /// Read from the built assembly, so the reported version follows the assembly's own version
        /// number.
        /// </summary>
        public Version Version => typeof(VersionManagerPlugin).Assembly.GetName().Version!;

        /// <summary>
        /// Together with MaxToolboxVersion, the range from all zeros to int.MaxValue in every
        /// component accepts any toolbox version.
        /// </summary>
        public Version MinToolboxVersion => new(0, 0, 0, 0);
        public Version MaxToolboxVersion => new(int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue);

        /// <summary>
        /// Stays null until Initialize runs BuildNavigation.
        /// </summary>
        public IPluginNavigationItem? RootNavigationItem { get; private set; }

        public void Initialize(IPluginSettingsStore settingsStore, IDialogService dialogService)
        {
            var services = new ServiceCollection();

            services.AddSingleton<IPluginIdentity>(this);
            services.AddSingleton(settingsStore);
            services.AddSingleton(dialogService);
            // One messenger per container, shared by everything resolved from it; it references
            // recipients weakly.
            services.AddSingleton<IMessenger>(_ => new WeakReferenceMessenger());

            services.AddSingleton<ProjectStore>();
            // Resolves the accessor to the same ProjectStore singleton rather than a second
            // instance, so both views share one state.
            services.AddSingleton<ICurrentProfileAccessor<Project>>(sp => sp.GetRequiredService<ProjectStore>());
            services.AddSingleton<PackageSourceStore>();

            services.AddTransient<ProjectsPageViewModel>();
            services.AddTransient<PackageSourcesPageViewModel>();
            services.AddTransient<SettingsPageViewModel>();
            services.AddTransient<RunPageViewModel>();

            // Registered as transient, so each CreatePage call returns a new page instance.
            services.AddTransient<ProjectsPage>();
            services.AddTransient<PackageSourcesPage>();
            services.AddTransient<SettingsPage>();
            services.AddTransient<RunPage>();

            _services = services.BuildServiceProvider();

            BuildNavigation();
        }

        public Microsoft.UI.Xaml.Controls.Page CreatePage(Type pageType)
        {
            if (_services is null)
                throw Common.Factories.Exceptions.PluginNotInitialized;

            // Throws if pageType is not registered, so only the four pages above can be created.
            var page = _services.GetRequiredService(pageType);

            // Rejects a registered type that is not a XAML Page.
            if (page is not Microsoft.UI.Xaml.Controls.Page xamlPage)
                throw Common.Factories.Exceptions.TypeMismatch(page.GetType(), typeof(Microsoft.UI.Xaml.Controls.Page));

            return xamlPage;
        }

        private void BuildNavigation()
        {
            if(_services is null)
                throw Common.Factories.Exceptions.PluginNotInitialized;

            var projectStore = _services.GetRequiredService<ProjectStore>();
            var messenger = _services.GetRequiredService<IMessenger>();

            _navigationHandler = new NavigationHandler(projectStore, messenger);

            // The root lists the handler's items in this order: projects, package sources,
            // settings, run.
            RootNavigationItem = new PluginNavigationItem(
                "VersionManager.Root",
                "Version Manager",
                null,
                null,
                [
                    _navigationHandler.ProjectsItem,
                    _navigationHandler.PackageSourcesItem,
                    _navigationHandler.SettingsItem,
                    _navigationHandler.RunItem
                ])
            {
                IsEnabled = true
            };
        }
    }
}
