// Stand-in for the NConstruct application framework (server namespaces, used by the client):
// the three-value object and the permission error.
using System;

namespace NConstruct.Server.Common.Core.ValueObjects
{
    /// <summary>
    /// Three values kept together.
    /// </summary>
    [Serializable]
    public class Triplet<TFirst, TSecond, TThird>
    {
        public Triplet(TFirst first, TSecond second, TThird third)
        {
            First = first;
            Second = second;
            Third = third;
        }

        public TFirst First { get; set; }
        public TSecond Second { get; set; }
        public TThird Third { get; set; }
    }
}

namespace NConstruct.Server.Data.SystemData.Exceptions
{
    /// <summary>
    /// The user may not do what was asked.
    /// </summary>
    [Serializable]
    public class PermissionException : Exception
    {
        public PermissionException(string message) : base(message) { }
    }
}
