/*
 * Sets up the StructureMap container with the client's interface-to-class mappings. It also
 * registers Snap aspects that wrap methods carrying the matching attributes. Restart runs the full
 * setup once per process and afterwards only resets the container's defaults, and
 * ControllersRegistry supplies the mappings that the setup loads.
 */
using DallaNex.Client.Common;
using DallaNex.Client.Common.AopInterceptors;
using DallaNex.Client.Common.Managers;
using DallaNex.Client.Presenters;
using DevExpress.XtraScheduler.Outlook;
using StructureMap;
using StructureMap.Configuration.DSL;
using Snap;
using Snap.StructureMap;

namespace DallaNex.Client
{
    public class Bootstrapper : IBootstrapper
    {
        /// <summary>
        /// Set by Restart after its first full bootstrap; calling Bootstrap directly does not set
        /// it.
        /// </summary>
        private static bool _hasStarted;

        public void BootstrapStructureMap()
        {
            ObjectFactory.Initialize(x =>
                  {
                      // The configuration comes only from the registry below, not from a
                      // StructureMap config file.
                      x.UseDefaultStructureMapConfigFile = false;
                      x.AddRegistry<ControllersRegistry>();
                  });

            SnapConfiguration.For<StructureMapAspectContainer>(c =>
                                                                 {
                                                                     // Aspects apply to types in the client namespace and
                                                                     // its sub-namespaces, which the trailing wildcard
                                                                     // matches.
                                                                     c.IncludeNamespace("DallaNex.Client*");

                                                                     // Order gives the splash interceptor position 1 and
                                                                     // error handling position 2, while the remaining two
                                                                     // bindings get no explicit order.
                                                                     c.Bind<RunSplashInterceptor>().To<RunSplashAttribute>().Order(
                                                                         1);

                                                                     c.Bind<HandleErrorInterceptor>().To<HandleErrorAttribute>().Order(
                                                                         2);
                                                                     c.Bind<HandleErrorWithRunningSplashInterceptor>().To
                                                                         <HandleErrorWithRunningSplashAttribute>();

                                                                     c.Bind<TimeWatchInterceptor>().To<TimeWatchAttribute>();

                                                                 });
        }

        public static void Restart()
        {
            // On later calls the container is not rebuilt, and ResetDefaults restores the
            // registered defaults instead.
            if (_hasStarted)
            {
                ObjectFactory.ResetDefaults();
                return;
            }

            Bootstrap();
            _hasStarted = true;
        }

        public static void Bootstrap()
        {
            new Bootstrapper().BootstrapStructureMap();
        }
    }

    /// <summary>
    /// Inject Controllers in the Views
    /// </summary>
    public class ControllersRegistry : Registry
    {
        /// <summary>
        /// Each For/Use pair tells the container which concrete class to create when the interface
        /// is requested.
        /// </summary>
        public ControllersRegistry()
        {
            For<IWorkingDayPresenter>().Use<WorkingDayPresenter>();
            For<ITextSearchProcessor>().Use<TextSearchProcessor>();
            For<IArchivist>().Use<Archivist>();
            For<IOutlookManager>().Use<OutlookManager>();
            For<Android.IAndroidTaskImporter>().Use<Android.AndroidTaskImporter>();
        }
    }
}
