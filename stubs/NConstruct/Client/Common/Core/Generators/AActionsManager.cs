// Stand-in for the NConstruct application framework (client): finds the actions an application
// declares (every AAction class of its assembly) and opens the targets of its module actions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NConstruct.Client.Common.Presentation.Actions.System;
using NConstruct.Client.Common.Presentation.Forms;

namespace NConstruct.Client.Common.Core.Generators
{
    /// <summary>
    /// Display positions of the actions.
    /// </summary>
    public static class DisplayIndex
    {
        /// <summary>
        /// First entry of its group.
        /// </summary>
        public const int FirstLevel = 0;
    }

    /// <summary>
    /// The actions of one application, created with every flag on through their
    /// (AActionsManager, bool, bool, bool, bool) constructor.
    /// </summary>
    public class AActionsManager
    {
        #region Private members

        private readonly List<AAction> _Actions = new List<AAction>();

        #endregion

        #region Constructor

        public AActionsManager(Assembly applicationAssembly)
        {
            foreach (Type type in applicationAssembly.GetTypes().Where(t => typeof(AAction).IsAssignableFrom(t) && !t.IsAbstract))
            {
                ConstructorInfo constructor = type.GetConstructor(new[] { typeof(AActionsManager), typeof(bool), typeof(bool), typeof(bool), typeof(bool) });
                if (constructor != null)
                {
                    _Actions.Add((AAction)constructor.Invoke(new object[] { this, true, true, true, true }));
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The groups (actions without a parent), by index.
        /// </summary>
        public IList<AAction> GetGroups()
        {
            return _Actions.Where(a => a.ParentActionType == null).OrderBy(a => a.Index).ToList();
        }

        /// <summary>
        /// The actions of a group, by index.
        /// </summary>
        public IList<AAction> GetActions(AAction group)
        {
            return _Actions.Where(a => a.ParentActionType == group.GetType()).OrderBy(a => a.Index).ToList();
        }

        /// <summary>
        /// Brings the open window of the target type to the front or opens a new one; for a DTO
        /// type opens the table of its objects.
        /// </summary>
        public void Open(Type targetType)
        {
            if (typeof(Form).IsAssignableFrom(targetType))
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(targetType.IsInstanceOfType)
                            ?? (Form)Activator.CreateInstance(targetType);
                form.Show();
                form.Activate();
                return;
            }
            new ModuleTableForm(targetType).Show();
        }

        #endregion
    }
}
