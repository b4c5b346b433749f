global using Pellazo.Blazor.Utils.Common;
global using System.ComponentModel.DataAnnotations;
global using Pellazo.Blazor.Utils.Bootstrap;
