global using Pellazo.Blazor.Models.Common;
