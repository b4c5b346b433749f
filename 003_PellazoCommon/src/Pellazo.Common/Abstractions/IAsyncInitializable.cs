using System.Threading;
using System.Threading.Tasks;

namespace Pellazo.Common.Abstractions;

/// <summary>
/// Asynchronous initialization with no parameters besides a cancellation token.
/// </summary>
public interface IAsyncInitializable {
    /// <summary>
    /// Performs asynchronous initialization.
    /// </summary>
    /// <param name="cancellationToken">Token used to cancel the initialization operation. Default is CancellationToken.None.</param>
    /// <returns>A task that represents the asynchronous initialization operation.</returns>
    Task InitializeAsync(CancellationToken cancellationToken = default);
}

/// <summary>
/// Asynchronous initialization that requires an identity GUID besides the cancellation token.
/// </summary>
public interface IAsyncInitializableWithIdentity {
    /// <summary>
    /// Performs asynchronous initialization using the specified identity GUID.
    /// </summary>
    /// <param name="identityGuid">Unique identifier used to initialize the object.</param>
    /// <param name="cancellationToken">Token used to cancel the initialization operation. Default is CancellationToken.None.</param>
    /// <returns>A task that represents the asynchronous initialization operation.</returns>
    Task InitializeAsync(System.Guid identityGuid, CancellationToken cancellationToken = default);
}

/// <summary>
/// Asynchronous initialization that requires one argument plus an identity GUID.
/// </summary>
/// <typeparam name="TArg">Type of the primary argument.</typeparam>
public interface IAsyncInitializableWithIdentity<TArg> {
    /// <summary>
    /// Performs asynchronous initialization with the specified argument and identity GUID.
    /// </summary>
    /// <param name="arg">Primary argument used for initialization.</param>
    /// <param name="identityGuid">Unique identifier used to initialize the object.</param>
    /// <param name="cancellationToken">Token used to cancel the initialization operation. Default is CancellationToken.None.</param>
    /// <returns>A task that represents the asynchronous initialization operation.</returns>
    Task InitializeAsync(TArg arg, System.Guid identityGuid, CancellationToken cancellationToken = default);
}

/// <summary>
/// Asynchronous initialization that requires two arguments plus an identity GUID.
/// </summary>
/// <typeparam name="TArg1">Type of the first argument.</typeparam>
/// <typeparam name="TArg2">Type of the second argument.</typeparam>
public interface IAsyncInitializableWithIdentity<TArg1, TArg2> {
    /// <summary>
    /// Performs asynchronous initialization with the specified arguments and identity GUID.
    /// </summary>
    /// <param name="arg1">First argument used for initialization.</param>
    /// <param name="arg2">Second argument used for initialization.</param>
    /// <param name="identityGuid">Unique identifier used to initialize the object.</param>
    /// <param name="cancellationToken">Token used to cancel the initialization operation. Default is CancellationToken.None.</param>
    /// <returns>A task that represents the asynchronous initialization operation.</returns>
    Task InitializeAsync(TArg1 arg1, TArg2 arg2, System.Guid identityGuid, CancellationToken cancellationToken = default);
}

/// <summary>
/// Asynchronous initialization that requires a single argument.
/// </summary>
/// <typeparam name="TArg">Type of the argument.</typeparam>
public interface IAsyncInitializable<TArg> {
    /// <summary>
    /// Performs asynchronous initialization with the specified argument.
    /// </summary>
    /// <param name="arg">Argument used for initialization.</param>
    /// <param name="cancellationToken">Token used to cancel the initialization operation. Default is CancellationToken.None.</param>
    /// <returns>A task that represents the asynchronous initialization operation.</returns>
    Task InitializeAsync(TArg arg, CancellationToken cancellationToken = default);
}

/// <summary>
/// Asynchronous initialization that requires two arguments.
/// </summary>
/// <typeparam name="TArg1">Type of the first argument.</typeparam>
/// <typeparam name="TArg2">Type of the second argument.</typeparam>
public interface IAsyncInitializable<TArg1, TArg2> {
    /// <summary>
    /// Performs asynchronous initialization with the specified arguments.
    /// </summary>
    /// <param name="arg1">First argument used for initialization.</param>
    /// <param name="arg2">Second argument used for initialization.</param>
    /// <param name="cancellationToken">Token used to cancel the initialization operation. Default is CancellationToken.None.</param>
    /// <returns>A task that represents the asynchronous initialization operation.</returns>
    Task InitializeAsync(TArg1 arg1, TArg2 arg2, CancellationToken cancellationToken = default);
}
