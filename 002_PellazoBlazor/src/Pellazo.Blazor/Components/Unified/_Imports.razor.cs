global using Pellazo.Blazor.Enumerations.Bootstrap;
global using Pellazo.Blazor.Enumerations.Unified;
