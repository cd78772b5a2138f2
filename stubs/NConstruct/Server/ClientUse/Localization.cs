// Stand-in for the NConstruct application framework (server namespaces, used by the client):
// the resource sets of the program's windows and its main text set, read by name from the
// program's .resx resources.
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace NConstruct.Server.Common.Core.Localization
{
    /// <summary>
    /// The client's part of LocalizationManager. A resource set named N is the one embedded as
    /// &lt;namespace&gt;.LocalResources.N.resources in the program (the entry assembly first); the
    /// main texts are the set named Texts.
    /// </summary>
    public static partial class LocalizationManager
    {
        #region Private members

        /// <summary>
        /// Name of the program's main text set.
        /// </summary>
        public const string TextsResourceName = "Texts";

        private static ResourceManager _LocalizationResourceManager;

        #endregion

        #region Properties

        /// <summary>
        /// The program's main text set; reading it first adds it to the sets GetLocalizedText
        /// searches.
        /// </summary>
        public static ResourceManager LocalizationResourceManager
        {
            get
            {
                EnsureTexts();
                return _LocalizationResourceManager;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The resource set of the given name. GetString gives null for a missing text, also when
        /// the program has no such set.
        /// </summary>
        public static ResourceManager InitResourceManager(string name)
        {
            string suffix = ".LocalResources." + name + ".resources";
            var assemblies = new Assembly[AppDomain.CurrentDomain.GetAssemblies().Length + 1];
            assemblies[0] = Assembly.GetEntryAssembly();
            AppDomain.CurrentDomain.GetAssemblies().CopyTo(assemblies, 1);
            foreach (Assembly assembly in assemblies)
            {
                if (assembly == null || assembly.IsDynamic)
                {
                    continue;
                }
                foreach (string resourceName in assembly.GetManifestResourceNames())
                {
                    if (resourceName.EndsWith(suffix, StringComparison.Ordinal))
                    {
                        return new SafeResourceManager(resourceName.Substring(0, resourceName.Length - ".resources".Length), assembly);
                    }
                }
            }
            Assembly entryAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return new SafeResourceManager(entryAssembly.GetName().Name + ".LocalResources." + name, entryAssembly);
        }

        /// <summary>
        /// A text shared by many windows, e.g. "Close".
        /// </summary>
        public static string GetCommonLocalizedText(string key)
        {
            EnsureTexts();
            return GetLocalizedText(key);
        }

        /// <summary>
        /// A text of one part of the program.
        /// </summary>
        public static string GetLocalLocalizedText(string key)
        {
            EnsureTexts();
            return GetLocalizedText(key);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Opens the main text set and adds it to the searched sets, once.
        /// </summary>
        private static void EnsureTexts()
        {
            if (_LocalizationResourceManager == null)
            {
                _LocalizationResourceManager = InitResourceManager(TextsResourceName);
                _ResourceManagers.Add(_LocalizationResourceManager);
            }
        }

        #endregion

        #region SafeResourceManager

        /// <summary>
        /// A ResourceManager whose missing resource set reads as a set without texts.
        /// </summary>
        private class SafeResourceManager : ResourceManager
        {
            public SafeResourceManager(string baseName, Assembly assembly)
                : base(baseName, assembly)
            {
            }

            public override string GetString(string name, CultureInfo culture)
            {
                try
                {
                    return base.GetString(name, culture);
                }
                catch (MissingManifestResourceException)
                {
                    return null;
                }
            }

            public override object GetObject(string name, CultureInfo culture)
            {
                try
                {
                    return base.GetObject(name, culture);
                }
                catch (MissingManifestResourceException)
                {
                    return null;
                }
            }
        }

        #endregion
    }
}
