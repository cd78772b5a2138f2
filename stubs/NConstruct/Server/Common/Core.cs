// Stand-in for the NConstruct application framework (server side): value objects, collections,
// enums, exceptions and localization that DallaNex uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;

namespace NConstruct.Server.Common.Core.Enums
{
    public static class CoreEnums
    {
        public enum HorzAlignment { Default, Near, Center, Far }

        public enum FormatType { DateTime, ShortDate }
    }
}

namespace NConstruct.Server.Common.Core.ValueObjects
{
    [Serializable]
    public class Pair<TFirst, TSecond>
    {
        public Pair() { }

        public Pair(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }

        public TFirst First { get; set; }
        public TSecond Second { get; set; }
    }

    /// <summary>
    /// A value that may be absent; GetValue throws when it is.
    /// </summary>
    [Serializable]
    public class Option<T>
    {
        private readonly T _Value;
        private readonly bool _HasValue;

        internal Option(T value, bool hasValue)
        {
            _Value = value;
            _HasValue = hasValue;
        }

        public bool HasValue { get { return _HasValue; } }

        public T GetValue()
        {
            if (!_HasValue)
            {
                throw new InvalidOperationException("The option has no value.");
            }
            return _Value;
        }
    }

    public static class Option
    {
        public static Option<T> None<T>() { return new Option<T>(default(T), false); }
        public static Option<T> Some<T>(T value) { return new Option<T>(value, true); }
    }
}

namespace NConstruct.Server.Common.Core.Collections
{
    /// <summary>
    /// A list that runs an action for every item added to it; NHibernate's List(IList) fills it.
    /// </summary>
    public class ActionableList<T> : ArrayList
    {
        private readonly Action<T> _Action;

        public ActionableList(Action<T> action)
        {
            _Action = action;
        }

        public override int Add(object value)
        {
            _Action((T)value);
            return base.Add(value);
        }
    }

    /// <summary>
    /// A hash table whose indexer gives null for a missing key.
    /// </summary>
    [Serializable]
    public class HashMap : Hashtable
    {
    }
}

namespace NConstruct.Server.Common.Core.Exceptions
{
    [Serializable]
    public class BusinessException : Exception
    {
        public BusinessException(string key, string message) : base(message)
        {
            Key = key;
        }

        public string Key { get; private set; }
    }
}

namespace NConstruct.Server.Data.SystemData.Exceptions
{
    [Serializable]
    public class ServerApplicationException : Exception
    {
        public ServerApplicationException(string message) : base(message) { }
    }
}

namespace NConstruct.Server.Common.Core.Localization
{
    /// <summary>
    /// Texts by key from the resource sets that the program registers; a key with no text is
    /// returned as it is, so a missing text never stops a screen.
    /// </summary>
    public static partial class LocalizationManager
    {
        private static readonly List<ResourceManager> _ResourceManagers = new List<ResourceManager>();

        public static string GetLocalizedText(string key)
        {
            if (key == null)
            {
                return null;
            }
            EnsureTexts();
            foreach (ResourceManager resourceManager in _ResourceManagers.ToArray())
            {
                try
                {
                    string text = resourceManager.GetString(key);
                    if (text != null)
                    {
                        return text;
                    }
                }
                catch (MissingManifestResourceException)
                {
                }
            }
            return key;
        }
    }
}
