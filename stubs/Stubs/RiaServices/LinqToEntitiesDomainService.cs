// Stand-in for RIA Services' Entity Framework domain service
// (System.ServiceModel.DomainServices.EntityFramework), which no registry serves.
using System.Data.Objects;
using System.ServiceModel.DomainServices.Server;

namespace System.ServiceModel.DomainServices.EntityFramework
{
    /// <summary>
    /// A domain service over an object context, made on first use and disposed with the service.
    /// </summary>
    public abstract class LinqToEntitiesDomainService<TContext> : DomainService where TContext : ObjectContext, new()
    {
        private TContext _objectContext;

        protected TContext ObjectContext
        {
            get
            {
                if (this._objectContext == null)
                {
                    this._objectContext = new TContext();
                }
                return this._objectContext;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this._objectContext != null)
            {
                this._objectContext.Dispose();
                this._objectContext = null;
            }
            base.Dispose(disposing);
        }
    }
}
