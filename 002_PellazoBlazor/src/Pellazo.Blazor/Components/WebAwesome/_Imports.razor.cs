global using Pellazo.Blazor.Utils.Unified;
global using Pellazo.Blazor.Utils.Common;
global using System.Text;
global using System.Text.Json;
global using Pellazo.Blazor.Enumerations.WebAwesome;
global using Pellazo.Blazor.Components.WebAwesome;
global using Pellazo.Blazor.Utils.Bootstrap;

namespace Pellazo.Blazor.Components.WebAwesome;
