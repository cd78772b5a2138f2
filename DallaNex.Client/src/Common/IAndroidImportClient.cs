/*
 * WCF REST contract for the phone import service. Both operations are HTTP GET requests with the
 * email and pin placed in the URI path, and replies come back bare rather than wrapped in an
 * element.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace DallaNex.Client.Common {
  [ServiceContract(Namespace = "")]
  public interface IAndroidImportClient {
      [OperationContract]
      [WebGet(UriTemplate = "Import/{email}/{pin}", BodyStyle = WebMessageBodyStyle.Bare)]
      IList<string> Import(string email, string pin);


      [OperationContract]
      [WebGet(UriTemplate = "Authentication/{email}/{pin}", BodyStyle = WebMessageBodyStyle.Bare)]
      bool Authentication(string email, string pin);
  }
}
