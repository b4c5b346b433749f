/*
 * Contract for objects that can be disabled asynchronously, with cancellation.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Pellazo.Common.Abstractions;

public interface ICanDisable {
    Task DisableAsync(CancellationToken cancellationToken = default);
}
