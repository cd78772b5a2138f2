// Stand-in for the NConstruct application framework (client): presenter bases. A presenter
// runs its view's requests; ATablePresenter also fills a table view with the objects of a DTO
// type.
using System;
using NConstruct.Client.Common.Core.Controls;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Server.Common.Core.Localization;

namespace NConstruct.Client.Common.Presentation.Presenters
{
    /// <summary>
    /// Base of the presenters.
    /// </summary>
    public abstract class APresenter
    {
        /// <summary>
        /// Runs the action; on an error the wait splash is stopped and the error goes on to the
        /// caller, which shows it.
        /// </summary>
        protected void ExecuteSafe(Action action)
        {
            try
            {
                action();
            }
            catch
            {
                NcSplashScreen.Stop();
                throw;
            }
        }

        /// <summary>
        /// Runs the action while the wait splash is shown.
        /// </summary>
        protected void ExecuteWithSplash(Action action)
        {
            NcSplashScreen.Start();
            try
            {
                action();
            }
            finally
            {
                NcSplashScreen.Stop();
            }
        }
    }

    /// <summary>
    /// Presenter of a table of the objects of one DTO type.
    /// </summary>
    public abstract class ATablePresenter : APresenter
    {
        private readonly Type _DtoType;

        protected ATablePresenter(Type dtoType)
        {
            _DtoType = dtoType;
        }

        /// <summary>
        /// Loads every entity of the DTO's root entity type as a DTO and shows them in the view.
        /// </summary>
        protected void BuildGuiAndInitData(IReadOnlyTable view)
        {
            view.Title = LocalizationManager.GetLocalizedText(_DtoType.Name);
            view.InitGrid(_DtoType, Remote.LoadDtoList(_DtoType));
        }
    }

    /// <summary>
    /// Presenter of a login window.
    /// </summary>
    public interface ILoginPresenter
    {
        bool IsLoginSuccessful { get; }
    }
}
