global using Pellazo.Blazor.Enumerations.Bootstrap;
global using Pellazo.Blazor.Enumerations.Common;
global using Pellazo.Blazor.Enumerations.FontAwesome;
global using Pellazo.Blazor.Enumerations.Unified;
