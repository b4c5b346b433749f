/*
 * Immutable record of a SQL Server instance's names, version text and clustering.
 */
namespace Pellazo.Common.Models;

public sealed record SqlServerInstanceInfo(
    string ServerName,
    string InstanceName,
    string VersionString,
    bool IsClustered);
