using System.ServiceModel;
using System.ServiceModel.Activation;
using NConstruct.Server.WCFServices.SessionBehavior;

namespace DallaNex.Server.WCFServices
{
    /// <summary>
    /// WCF Facade service.
    /// </summary>
    [AspNetCompatibilityRequirements( RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed )]
    [ServiceBehavior( ConcurrencyMode = ConcurrencyMode.Multiple, InstanceContextMode = InstanceContextMode.PerSession )]
	[NHibernateServiceBehavior]
    public class DallaNexFacadeService : IDallaNexFacadeService
    {
    }
}
