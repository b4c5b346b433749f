/*
 * Bundles five asynchronous delegates into one immutable record, so the lookup and add operations
 * can be passed around together.
 */
using System;
using System.Threading.Tasks;

namespace Pellazo.Blazor.Models.Authentication;

/// <summary>
/// Record equality compares these five delegate properties, so two instances are equal only when
/// each holds an equal delegate.
/// </summary>
public sealed record ValidateCallbacks(Func<Guid, ValueTask<Identity>> TryGetIdentityAsync,
    Func<Guid, ValueTask<Application>> TryGetApplicationAsync,
    Func<Guid, Guid, ValueTask<IdentityApplication>> TryGetIdentityApplicationAsync,
    Func<Identity, ValueTask<bool>> TryAddIdentityAsync,
    Func<Guid, Guid, ValueTask<Role?>> TryAddIdentityApplicationAsync)
{
}
