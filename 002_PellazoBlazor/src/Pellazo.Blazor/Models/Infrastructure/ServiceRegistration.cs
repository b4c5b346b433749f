namespace Pellazo.Blazor.Models.Infrastructure;

/// <summary>
/// Represents a declarative service registration used by ServiceCollectionOptions.
/// </summary>
public sealed record ServiceRegistration
{
    /// <summary>
    /// Register a service as itself.
    /// </summary>
    public static ServiceRegistration Self<TImplementation>() where TImplementation: class
    {
        return new ServiceRegistration(typeof(TImplementation), typeof(TImplementation));
    }

    /// <summary>
    /// Register an interface to an implementation.
    /// </summary>
    public static ServiceRegistration Map<TService, TImplementation>()
        where TService : class
        where TImplementation : class, TService
    {
        return new ServiceRegistration(typeof(TService), typeof(TImplementation));
    }

    /// <summary>
    /// Only Map's generic constraints guarantee that ImplementationType derives from ServiceType;
    /// this constructor accepts any pair unchecked.
    /// </summary>
    public ServiceRegistration(System.Type ServiceType, System.Type ImplementationType)
    {
        this.ServiceType = ServiceType;
        this.ImplementationType = ImplementationType;
    }

    public System.Type ServiceType { get; init; }

    public System.Type ImplementationType { get; init; }

    /// <summary>
    /// This is not a positional record, so Deconstruct is written by hand to allow var (service,
    /// implementation) = registration.
    /// </summary>
    public void Deconstruct(out System.Type ServiceType, out System.Type ImplementationType)
    {
        ServiceType = this.ServiceType;
        ImplementationType = this.ImplementationType;
    }

}
