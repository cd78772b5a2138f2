using System.ServiceModel;

namespace DallaNex.Server.WCFServices
{
    /// <summary>
    /// WCF contract of the facade service.
    /// </summary>
    [ServiceContract]
    public interface IDallaNexFacadeService
    {
    }
}
