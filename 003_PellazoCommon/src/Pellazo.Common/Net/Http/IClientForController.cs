/*
 * Exposes the name of the controller a client is bound to.
 */
namespace Pellazo.Common.Net.Http;

public interface IClientForController {
    string ControllerName { get; }
}
