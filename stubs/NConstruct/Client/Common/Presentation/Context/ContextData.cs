// Stand-in for the NConstruct application framework (client): event data that a window passes
// to its listeners, and the entity context it carries.
using System;

namespace NConstruct.Client.Common.Presentation.Context
{
    /// <summary>
    /// Event arguments carrying one value.
    /// </summary>
    public class ContextData : EventArgs
    {
        #region Constructors

        public ContextData(object value)
        {
            Value = value;
        }

        #endregion

        #region Properties

        public object Value { get; private set; }

        #endregion
    }

    /// <summary>
    /// The entity a window has just saved; null when nothing was saved.
    /// </summary>
    public class EntityContext
    {
        #region Constructors

        public EntityContext(object entity)
        {
            Entity = entity as NConstruct.Server.Data.Core.Entity.IGenericBaseEntity;
        }

        #endregion

        #region Properties

        public NConstruct.Server.Data.Core.Entity.IGenericBaseEntity Entity { get; private set; }

        #endregion
    }
}
