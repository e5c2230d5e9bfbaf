// Stand-in for the RIA Services server (System.ServiceModel.DomainServices.Server and .Hosting),
// which no registry serves. Only the types that the web part's domain services use are here; the
// host in stubs/Host makes a service for each call and disposes it after, as RIA's hosting does.
namespace System.ServiceModel.DomainServices.Hosting
{
    /// <summary>
    /// Marks a domain service that clients may call.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EnableClientAccessAttribute : Attribute
    {
    }
}

namespace System.ServiceModel.DomainServices.Server
{
    /// <summary>
    /// Base of domain services. The host makes one for each call and disposes it after.
    /// </summary>
    public abstract class DomainService : IDisposable
    {
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>
    /// Marks a query operation; IsDefault makes it the one that returns all entities of its type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class QueryAttribute : Attribute
    {
        public bool IsDefault { get; set; }
    }

    /// <summary>
    /// Marks an invoke operation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class InvokeAttribute : Attribute
    {
        public bool HasSideEffects { get; set; }
    }
}
