/*
 * Keeps user settings in a static dictionary keyed by setting name. The dictionary is filled once
 * from the database when the class is first used, and is read through Value and the two boolean
 * helpers. Each instance carries one change: either a key and a value, or a first-run flag with a
 * two-letter language code. Process applies that change through Cache, which writes it to the
 * dictionary and to the setting's entity in the current session. For the four colour keys, Cache
 * also copies the value to the matching task type.
 */
namespace DallaNex.Server.Services.Settings
{
    #region Directives

    using System;
    using System.Collections.Generic;
    using DallaNex.Server.Data.DallaNex.Entity;
    using DallaNex.Server.Data.Enumerations;
    using DallaNex.Server.Extensions;
    using NConstruct.Server.Common.Core.Collections;
    using NConstruct.Server.Data.Core.Request;
    using NConstruct.Server.Services.SystemRemote;
    using NHibernate;
    using NHibernate.Criterion;

    #endregion

    /// <summary>
    ///   User settings.
    /// </summary>
    public class UserSettingsManager : IServiceProcessor
    {
        #region Variables

        /// <summary>
        /// Set only by the first-run constructor, so instances built from a key and value keep
        /// false and Process takes the single-setting branch.
        /// </summary>
        private readonly bool _IsFirstRun;
        private readonly string _TwoLetterISOLanguageName;
        private readonly DitEnums.UserSettingsKeys _Key;
        private readonly string _Value;
        /// <summary>
        /// Shared by all instances and keyed by the enum name as text, which is also the Id of the
        /// setting entity.
        /// </summary>
        private static readonly Dictionary<string, string> _Cache;

        #endregion

        #region Constructors

        /// <summary>
        ///   Initializes the <see cref="UserSettingsManager" /> class.
        /// </summary>
        static UserSettingsManager()
        {
            _Cache = new Dictionary<string, string>();

            // Cache user settings.
            ISession session = SessionContext.SessionProvider.GetSession();
            // Reads every DitUserSettingsEntity row, and the delegate adds each one to the cache
            // under its Id.
            ICriteria criteria = session.CreateCriteria(typeof (DitUserSettingsEntity));
            criteria.List(new ActionableList<DitUserSettingsEntity>(delegate(DitUserSettingsEntity setting)
            {
                _Cache.Add((string)setting.Id, setting.SettingValue);
            }));
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref = "UserSettingsManager" /> class.
        /// </summary>
        /// <param name = "key">Setting key.</param>
        /// <param name = "value">Setting value.</param>
        public UserSettingsManager(DitEnums.UserSettingsKeys key, string value)
        {
            _Key = key;
            _Value = value;
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref = "UserSettingsManager" /> class.
        /// </summary>
        /// <param name = "isFirstRun">Is this the first run?</param>
        /// <param name = "twoLetterISOLanguageName">
        ///   Two letter language code. Used to set default user  language.
        /// </param>
        public UserSettingsManager(bool isFirstRun, string twoLetterISOLanguageName)
        {
            _IsFirstRun = isFirstRun;
            _TwoLetterISOLanguageName = twoLetterISOLanguageName;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads only the cache and never queries the database; returns null for a key that was
        /// neither loaded nor cached.
        /// </summary>
        public static string Value(DitEnums.UserSettingsKeys key)
        {
            string value = null;
            _Cache.TryGetValue(key.ToString(), out value);
            return value;
        }
        
        public void Cache(DitEnums.UserSettingsKeys key, string value)
        {
            _Cache[key.ToString()] = value;
            
            ISession session = SessionContext.SessionProvider.GetSession();
            // Only an existing setting row is loaded and updated; no new row is added for a key
            // that is not stored.
            DitUserSettingsEntity settingEntity = session.Load<DitUserSettingsEntity>(key.ToString());
            settingEntity.SettingValue = value;
            session.Update(settingEntity);
            
            // A colour value is decimal ARGB text, so "-16777216" becomes ArgbColour -16777216.
            // Text that is not a whole number makes Convert.ToInt32 throw after the setting has
            // already changed in the cache and the session.
            if (key.Equals(DitEnums.UserSettingsKeys.CommonTaskAgrbColour))
            {
                TaskTypesEntity e = session.Load<TaskTypesEntity>((int) DitEnums.TaskTypes.CommonTask);
                e.ArgbColour = Convert.ToInt32(value);
                session.Update(e);
            }
            else if (key.Equals(DitEnums.UserSettingsKeys.CurrentInitiativeAgrbColour))
            {
                TaskTypesEntity e = session.Load<TaskTypesEntity>((int) DitEnums.TaskTypes.CurrentInitiative);
                e.ArgbColour = Convert.ToInt32(value);
                session.Update(e);
            }
            else if (key.Equals(DitEnums.UserSettingsKeys.RecurrenceAgrbColour))
            {
                TaskTypesEntity e = session.Load<TaskTypesEntity>((int) DitEnums.TaskTypes.Recurrence);
                e.ArgbColour = Convert.ToInt32(value);
                session.Update(e);
            }
            else if (key.Equals(DitEnums.UserSettingsKeys.DismissedTaskAgrbColour))
            {
                TaskTypesEntity e = session.Load<TaskTypesEntity>((int)DitEnums.TaskTypes.Dismissed);
                e.ArgbColour = Convert.ToInt32(value);
                session.Update(e);
            }
            else if (key.Equals(DitEnums.UserSettingsKeys.BreakTaskAgrbColour))
            {
                TaskTypesEntity e = session.Load<TaskTypesEntity>((int)DitEnums.TaskTypes.Break);
                e.ArgbColour = Convert.ToInt32(value);
                session.Update(e);
            }
        }

        public void Process()
        {
            // On first run only the finished flag and the language are written, and _Key and
            // _Value are ignored.
            if (_IsFirstRun)
            {
                Cache(DitEnums.UserSettingsKeys.FirstRunFinished, "True");
                // Every language whose mapped code equals the given one is stored, so the last
                // match in enum order wins. With no match, Language keeps its earlier value.
                foreach (DitEnums.Languages language in Enum.GetValues(typeof (DitEnums.Languages)))
                {
                    if (DitEnums.LanguagesEnumMap[language].Equals(_TwoLetterISOLanguageName))
                    {
                        Cache(DitEnums.UserSettingsKeys.Language, language.ToString());
                    }
                }
            }
            else
            {
                Cache(_Key, _Value);
            }
        }

        public static bool IsStrictClosedList()
        {
            // True only when the stored text converts to the numeric value of the StrictClosedList
            // option.
            string strictClosedList = Value(DitEnums.UserSettingsKeys.StrictClosedList);
            return StringUtils.ToEnumValue(strictClosedList, typeof(DitEnums.StrictClosedListOptions)).Equals((int) DitEnums.StrictClosedListOptions.StrictlyClosed);
        }

        public static bool Is(DitEnums.ActionForUncompletedTasks actionForUncompletedTasks)
        {
            // Same conversion as IsStrictClosedList, tested against the number of the action
            // passed in.
            string strictClosedList = Value(DitEnums.UserSettingsKeys.ActionForUncompletedTasks);
            return StringUtils.ToEnumValue(strictClosedList, typeof(DitEnums.ActionForUncompletedTasks)).Equals((int)actionForUncompletedTasks);
        }

        #endregion
    }
}
