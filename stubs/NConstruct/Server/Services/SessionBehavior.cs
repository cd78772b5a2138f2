// Stand-in for the NConstruct application framework (server side): the WCF behaviour attribute
// that opens a session per call. The program calls the server in-process, so it only marks.
using System;

namespace NConstruct.Server.WCFServices.SessionBehavior
{
    [AttributeUsage(AttributeTargets.Class)]
    public class NHibernateServiceBehaviorAttribute : Attribute
    {
    }
}
