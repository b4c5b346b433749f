namespace Pellazo.Blazor.Sample.Server.Models;

/// <summary>
/// A row of the data grid page.
/// </summary>
/// <param name="Name">The country's name.</param>
/// <param name="Capital">The capital's name.</param>
/// <param name="Population">The population in millions.</param>
public sealed record Country(string Name, string Capital, int Population);
