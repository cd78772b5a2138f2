// Stand-in for the NConstruct application framework (client): the exception the client raises
// for an error the user can correct; its message is shown as it is.
using System;

namespace NConstruct.Client.Common.Presentation.Exceptions
{
    /// <summary>
    /// Error of the client whose message is meant for the user.
    /// </summary>
    [Serializable]
    public class ClientApplicationException : Exception
    {
        #region Constructors

        public ClientApplicationException(string message)
            : base(message)
        {
        }

        #endregion
    }
}
