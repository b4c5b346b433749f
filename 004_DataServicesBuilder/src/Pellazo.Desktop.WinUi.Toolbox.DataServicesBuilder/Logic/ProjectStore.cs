/*
 * Gives the plugin a store of Project profiles by reusing the shared base class for recent and
 * current profiles, fixed to the Project type.
 */
using System.Collections.Frozen;
using System.Text.Json;
using CommunityToolkit.Mvvm.Messaging;
using Pellazo.Desktop.WinUi.Abstractions.Plugins;
using Pellazo.Desktop.WinUi.Abstractions.Projects;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Logic
{
    public sealed class ProjectStore : ProfileStoreWithRecentAndCurrentBase<Project>
    {
        /// <summary>
        /// Passes all three dependencies straight to the base constructor and adds no behaviour of
        /// its own.
        /// </summary>
        public ProjectStore(IPluginIdentity pluginIdentity, IPluginSettingsStore settingsStore, IMessenger messenger) : base(pluginIdentity, settingsStore, messenger) { }
    }
}
