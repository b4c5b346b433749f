/*
 * Holds Azure Storage access settings: tenant, client id, secret and account Uri must be set at
 * creation, while container and queue are optional.
 */
namespace Pellazo.Blazor.Models.Authentication;

public class AzureStorageSettings {
    public required string TenantId { get; init; }
    public required string ClientId { get; init; }
    public required string ClientSecret { get; init; }
    public required Uri AccountUri { get; init; }
    public string? BlobContainer { get; init; }
    public string? Queue { get; init; }
}
