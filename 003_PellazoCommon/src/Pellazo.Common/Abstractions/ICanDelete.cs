/*
 * Contract for objects that can delete themselves asynchronously, with cancellation.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Pellazo.Common.Abstractions;

public interface ICanDelete {
    Task DeleteAsync(CancellationToken cancellationToken = default);
}
