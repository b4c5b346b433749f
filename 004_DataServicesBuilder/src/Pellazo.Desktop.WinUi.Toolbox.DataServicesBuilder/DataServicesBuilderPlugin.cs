/*
 * Sets up the plug-in's dependency container and navigation tree once the host calls Initialize.
 * Initialize registers host-supplied services, shared singletons and transient pages and view
 * models, builds the provider, then builds the navigation tree from that provider. CreatePage
 * later resolves pages from the same provider, so Initialize must run first or both paths throw
 * Exceptions.PluginNotInitialized. RootNavigationItem is also only assigned during Initialize.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using Pellazo.Common.Factories;
using Pellazo.Desktop.WinUi.Abstractions;
using Pellazo.Desktop.WinUi.Abstractions.Plugins;
using Pellazo.Desktop.WinUi.Abstractions.Projects;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Logic;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.ViewModels;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Pages;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder
{
    public sealed class DataServicesBuilderPlugin : IPlugin, IPluginIdentity
    {
        /// <summary>
        /// Stays null until Initialize builds it; CreatePage and BuildNavigation both check it
        /// before resolving anything.
        /// </summary>
        private ServiceProvider? _services;
        private NavigationHandler? _navigationHandler;

        /// <summary>
        /// Gets the services of the plug-in once it is initialized.
        /// </summary>
        internal IServiceProvider? Services => _services;

        public string Id => "DataServicesBuilder";
        public string DisplayName => "Data Services Builder";
        public string Author => "Example Author";
        public string Description => "Generator for building data services from a SQL Server database.";
        public System.Version Version => typeof(DataServicesBuilderPlugin).Assembly.GetName().Version!;
        public System.Version MinToolboxVersion => new System.Version(0, 0, 0, 0);
        public System.Version MaxToolboxVersion => new System.Version(int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue);
        /// <summary>
        /// Holds null until BuildNavigation assigns it during Initialize, so reading it earlier
        /// yields null despite the non-nullable type.
        /// </summary>
        public IPluginNavigationItem RootNavigationItem { get; private set; } = null!;

        public void Initialize(IPluginSettingsStore settingsStore, Pellazo.Desktop.WinUi.Services.Contracts.IDialogService dialogService)
        {
            var services = new ServiceCollection();

            services.AddSingleton<IPluginIdentity>(this);
            services.AddSingleton(settingsStore);
            services.AddSingleton(dialogService);
            // One messenger instance is shared by everything resolved from this container, and
            // BuildNavigation passes this same instance to NavigationHandler.
            services.AddSingleton<IMessenger>(_ => new WeakReferenceMessenger());
            services.AddSingleton<ProjectStore>();
            // Forwards to the ProjectStore singleton, so both service types resolve one shared
            // instance instead of two separate stores.
            services.AddSingleton<ICurrentProfileAccessor<Project>>(sp => sp.GetRequiredService<ProjectStore>());
            // Transient registration gives each resolution a new view model.
            services.AddTransient<ProjectsPageViewModel>();
            services.AddTransient<DatabasePageViewModel>();
            services.AddTransient<OutputPageViewModel>();
            services.AddTransient<OptionsPageViewModel>();
            services.AddTransient<AdvancedPageViewModel>();
            services.AddTransient<GenerationPageViewModel>();
            // Pages are transient too, so every CreatePage call returns a new page instance.
            services.AddTransient<ProjectsPage>();
            services.AddTransient<DatabasePage>();
            services.AddTransient<OutputPage>();
            services.AddTransient<OptionsPage>();
            services.AddTransient<AdvancedPage>();
            services.AddTransient<GenerationPage>();

            // The provider must be built and stored before BuildNavigation, which reads _services.
            _services = services.BuildServiceProvider();
            BuildNavigation();
        }

        /// <summary>
        /// The type must be one registered in Initialize; for example, typeof(DatabasePage) yields
        /// a new DatabasePage, while an unregistered type makes GetRequiredService throw
        /// InvalidOperationException.
        /// </summary>
        public Microsoft.UI.Xaml.Controls.Page CreatePage(System.Type pageType)
        {
            if (_services is null)
            {
                throw Exceptions.PluginNotInitialized;
            }

            var page = _services.GetRequiredService(pageType);

            if (page is not Microsoft.UI.Xaml.Controls.Page typedPage)
            {
                // Reached when a registered service type is resolved that is not a Page.
                throw Exceptions.TypeMismatch(page.GetType(), typeof(Microsoft.UI.Xaml.Controls.Page));
            }

            return typedPage;
        }

        private void BuildNavigation()
        {
            if (_services is null)
            {
                throw Exceptions.PluginNotInitialized;
            }

            var store = _services.GetRequiredService<ProjectStore>();
            var messenger = _services.GetRequiredService<IMessenger>();
            _navigationHandler = new NavigationHandler(store, messenger);

            // The root gets id "DataServicesBuilder.Root", no page of its own, and the handler's
            // six items as children in this order.
            RootNavigationItem = new Pellazo.Desktop.WinUi.ViewModels.PluginNavigationItem(
                id: $"{Id}.Root",
                displayName: DisplayName,
                icon: null,
                pageType: null,
                children:
                [
                    _navigationHandler.ProjectsItem,
                    _navigationHandler.DatabaseItem,
                    _navigationHandler.OutputItem,
                    _navigationHandler.OptionsItem,
                    _navigationHandler.AdvancedItem,
                    _navigationHandler.GenerationItem
                ])
            {
                IsEnabled = true
            };
        }
    }
}
