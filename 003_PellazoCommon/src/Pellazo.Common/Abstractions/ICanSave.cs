/*
 * Contract for objects that can persist themselves asynchronously, with cancellation.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Pellazo.Common.Abstractions;

public interface ICanSave {
    Task SaveAsync(CancellationToken cancellationToken = default);
}
