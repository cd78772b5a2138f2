// Stand-in for the NConstruct application framework (client): the table views a presenter
// fills and reads the selection of.
using System;
using System.Collections;

namespace NConstruct.Client.Common.Core.Controls
{
    /// <summary>
    /// A table whose selected row can be asked for.
    /// </summary>
    public interface ISelectableTable
    {
        /// <summary>
        /// Id of the selected row, null when none is selected.
        /// </summary>
        object GetSelectedObjectId(Type entityType);

        object GetSelectedObjectId(Type entityType, IList dataSource);
    }

    /// <summary>
    /// A table that shows a list of objects of one type.
    /// </summary>
    public interface IReadOnlyTable
    {
        void InitGrid(Type dtoType, IList dataSourceList);

        string Title { get; set; }
    }
}
