/*
 * Builds one registry for the whole process that maps each supported custom event name to a
 * handler type and method, read from the brametixCustomEvents configuration section. The static
 * constructor runs Initialize once. Initialize creates the single instance and fetches the section
 * through GetConfiguredCustomEvents. For each entry it checks the name, the enabled flag, whether
 * the type loads and whether it has a default constructor, then asks GetMethodInfo for the handler
 * and stores the result through the indexer. A rejected entry is logged and left out, so a lookup
 * for it yields null, and the static Invoke overloads do nothing when handed a null event.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;

using Brametix.Welvator.Models.Domain.Attributes.CustomEventing;
using Brametix.Welvator.Models.Domain.Enums.CustomEventing;
using Brametix.Welvator.Models.Domain.Interfaces.CustomEventing;
using Brametix.Global.Utilities.Configuration.Settings;
using Brametix.Global.Utilities.Logging;

namespace Brametix.Welvator.Models.Domain.Entities.CustomEventing
{
    public class CustomEvents
    {
        #region Private variables

        /// <summary>
        /// Assigned as the first step of Initialize, before configuration is read, so the nested
        /// DocumentEvents can already reach the registry through it.
        /// </summary>
        private static CustomEvents _current;
        /// <summary>
        /// Holds only events that passed every check in Initialize; a name missing here reads as
        /// null through the indexer.
        /// </summary>
        private Dictionary<CustomEventName, CustomEvent> _customEvents;
        /// <summary>
        /// Rebuilt from the enum on each access; the Contains test in Initialize compares against
        /// these names with exact, case-sensitive string equality.
        /// </summary>
        private static string[] CustomEventNames { get { return Enum.GetNames(typeof(CustomEventName)); } }
        /// <summary>
        /// Section name looked up first in the application configuration and then in the common
        /// configuration.
        /// </summary>
        private static string _rootElementName = "brametixCustomEvents";

        #endregion

        #region Public properties

        public static CustomEvents Current { get { return _current; } }
        
        #endregion

        #region Public accessors

        /// <summary>
        /// Each property behind this interface reads the registry when called, so it returns
        /// whatever Initialize stored.
        /// </summary>
        public IDocumentEvents Document { get { return _document; } }

        #endregion

        #region Static constructors

        static CustomEvents()
        {
            Initialize();
        }

        #endregion

        #region Private variables

        /// <summary>
        /// An instance initializer, so it runs inside the private constructor and exists as soon as
        /// _current is assigned.
        /// </summary>
        private DocumentEvents _document = new DocumentEvents();

        #endregion

        #region CustomEvents

        /// <summary>
        /// Private, so the instance built by Initialize is the only one.
        /// </summary>
        private CustomEvents()
        {
            _customEvents = new Dictionary<CustomEventName, CustomEvent>();
        }

        #endregion

        #region Internal accessors

        /// <summary>
        /// Returns null instead of throwing for an unregistered name; the setter adds or
        /// overwrites, so a name listed twice in configuration keeps whichever handler was
        /// registered last.
        /// </summary>
        internal CustomEvent this[CustomEventName name]
        {
            get
            {
                CustomEvent result = null;

                if (_customEvents.ContainsKey(name))
                {
                    result = _customEvents[name];
                }

                return result;
            }
            set { _customEvents[name] = value; }
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Example: an enabled entry named BeforeDocumentSave whose type loads, has a default
        /// constructor and provides the event's interface method ends up in the registry, while the
        /// same entry with Enabled false is only logged.
        /// </summary>
        private static void Initialize()
        {
            _current = new CustomEvents();

            CustomEventsElementCollection configEvents = GetConfiguredCustomEvents();

            if ((configEvents != null) && (configEvents.Count > 0))
            {
                // Keep track of all encountered types.  If a type
                // has an issue for one event, it likely has the
                // same issue for all events.  This prevents duplicate
                // log entries.
                Dictionary<string, bool> typeResults = new Dictionary<string, bool>();

                foreach (CustomEventElement customEvent in configEvents)
                {
                    // Matching is on exact spelling, so an entry whose name differs only in letter
                    // case is rejected here even though the later Enum.Parse ignores case.
                    if (CustomEventNames.Contains(customEvent.Name))
                    {
                        if (customEvent.Enabled)
                        {
                            string typeName = customEvent.TypeName;
                            bool valid = true;

                            // A type already recorded as false skips loading; a type recorded as
                            // true is still reloaded and checked again for each of its events.
                            if (typeResults.ContainsKey(typeName))
                            {
                                valid = typeResults[typeName];
                            }

                            if (valid)
                            {
                                Type type = null;

                                try
                                {
                                    // The arguments make it throw on a missing or unloadable type
                                    // and ignore case when resolving the name; the throw lands in
                                    // the catch below.
                                    type = Type.GetType(typeName, true, true);

                                    // GetConstructor with EmptyTypes finds only a public
                                    // parameterless constructor; without one the type is recorded
                                    // as invalid, which disables every later entry that names it.
                                    if (type.GetConstructor(Type.EmptyTypes) == null)
                                    {
                                        valid = false;

                                        if (!typeResults.ContainsKey(typeName))
                                        {
                                            Logger.Current.Write(LogLevel.Error, string.Format("Custom event type \"{0}\" must have a default constructor. All events using this type will be disabled.", type.AssemblyQualifiedName));

                                            typeResults[typeName] = false;
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    valid = false;

                                    if (!typeResults.ContainsKey(typeName))
                                    {
                                        Logger.Current.Write(LogLevel.Fatal, string.Format("Custom event type \"{0}\" cannot be loaded with error \"{1}\". All events using this type will be disabled.", typeName, e.GetBaseException().Message));

                                        typeResults[typeName] = false;
                                    }
                                }

                                if (valid)
                                {
                                    typeResults[typeName] = true; // only do this on the first encounter

                                    CustomEventName customEventName = (CustomEventName)Enum.Parse(typeof(CustomEventName), customEvent.Name, true);
                                    // Handler lookup can still fail for one event, because each
                                    // event name maps to its own interface; a null result leaves
                                    // that event unregistered but keeps the type recorded as
                                    // valid.
                                    MethodInfo methodInfo = GetMethodInfo(customEventName, type);

                                    if (methodInfo != null)
                                    {
                                        _current[customEventName] = new CustomEvent() { Name = customEventName, Type = type, Handler = methodInfo };

                                        Logger.Current.Write(LogLevel.Information, string.Format("Custom event \"{0}\" registered using type \"{1}\".", customEventName, type.AssemblyQualifiedName));
                                    }
                                }
                            }
                        }
                        else
                        {
                            Logger.Current.Write(LogLevel.Information, string.Format("Custom event \"{0}\" is disabled in the configuration file.", customEvent.Name));
                        }
                    }
                    else
                    {
                        Logger.Current.Write(LogLevel.Error, string.Format("Custom event \"{0}\" is not a supported event and will be ignored. Supported events: {1}.", customEvent.Name, String.Join(", ", CustomEventNames)));
                    }
                }
            }
            else
            {
                Logger.Current.Write(LogLevel.Debug, "No custom events have been configured.");
            }
        }

        /// <summary>
        /// Resolves the handler for one event on a loaded type. The interface comes from
        /// CustomEventInterfaceAttribute for the event name and is matched on the type by its
        /// simple name only. The method is first sought among the type's public methods by exact
        /// name; if none is found, the interface map's methods are searched by name, ignoring case.
        /// Any failure is logged and null is returned, which Initialize treats as a disabled event.
        /// </summary>
        private static MethodInfo GetMethodInfo(CustomEventName name, Type type)
        {
            MethodInfo handler = null;
            Type interfaceType = CustomEventInterfaceAttribute.GetInterfaceType(name);
            Type interfaceImplemented = type.GetInterface(interfaceType.Name);

            if (interfaceImplemented != null)
            {
                try
                {
                    string methodName = CustomEventInterfaceAttribute.GetMethodName(name);

                    // GetMethod throws AmbiguousMatchException when the name is overloaded; the
                    // catch below turns that into a logged, disabled event.
                    handler = type.GetMethod(methodName);

                    if (handler == null)
                    {
                        // Uses the interface type from the attribute, not the one found by name
                        // above.
                        InterfaceMapping interfaceMap = type.GetInterfaceMap(interfaceType);
                        handler = interfaceMap.InterfaceMethods.FirstOrDefault(m => (m.Name.Equals(methodName, StringComparison.OrdinalIgnoreCase)));

                        if (handler == null)
                        {
                            Logger.Current.Write(LogLevel.Error, string.Format("Custom event type \"{0}\" for event \"{1}\" does not contain method \"{2}\". This event will be disabled.", type.AssemblyQualifiedName, name, methodName));
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Current.Write(LogLevel.Fatal, string.Format("Custom event type \"{0}\" for event \"{1}\" cannot be loaded with error \"{2}\". This event will be disabled.", type.AssemblyQualifiedName, name, e.GetBaseException().Message));
                }
            }
            else
            {
                Logger.Current.Write(LogLevel.Error, string.Format("Custom event type \"{0}\" for event \"{1}\" does not implement interface \"{2}\". This event will be disabled.", type.AssemblyQualifiedName, name, interfaceType.AssemblyQualifiedName));
            }

            return handler;
        }

        /// <summary>
        /// Returns null when the section is absent from both configurations or when loading throws;
        /// Initialize then logs that nothing is configured.
        /// </summary>
        private static CustomEventsElementCollection GetConfiguredCustomEvents()
        {
            CustomEventsSection customEventsSection = null;
            CustomEventsElementCollection customEvents = null;

            try
            {
                customEventsSection = (CustomEventsSection)ConfigurationManager.GetSection(_rootElementName);

                // The common configuration is opened only when the application configuration has
                // no such section.
                if (customEventsSection == null)
                {
                    System.Configuration.Configuration config = ConfigurationProber.OpenCommonConfiguration();

                    customEventsSection = (CustomEventsSection)config.GetSection(_rootElementName);
                }
            }
            catch (Exception e)
            {
                Logger.Current.Write(LogLevel.Fatal, string.Format("Custom event configuration cannot be loaded with error \"{0}\".", e.GetBaseException().Message));
            }

            if (customEventsSection != null)
            {
                customEvents = customEventsSection.CustomEvents;
            }

            return customEvents;
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Returns default(T) for a null event, so callers can pass an unregistered event from the
        /// indexer without checking it first; for example, with no BeforeDocumentSave registered,
        /// Invoke&lt;bool&gt;(Current.Document.BeforeSave) yields false.
        /// </summary>
        public static T Invoke<T>(CustomEvent customEvent, params object[] parameters)
        {
            if (customEvent != null)
            {
                return customEvent.Invoke<T>(parameters);
            }

            return default(T);
        }

        /// <summary>
        /// Void form of the call above; a null event does nothing.
        /// </summary>
        public static void Invoke(CustomEvent customEvent, params object[] parameters)
        {
            if (customEvent != null)
            {
                customEvent.Invoke(parameters);
            }
        }

        #endregion

        #region DocumentEvents

        /// <summary>
        /// Each property reads the static registry on every call instead of caching, and returns
        /// null for an event that was not registered.
        /// </summary>
        private sealed class DocumentEvents : IDocumentEvents
        {
            #region Public methods

            public CustomEvent BeforeRefresh { get { return _current[CustomEventName.BeforeDocumentRefresh]; } }
            public CustomEvent AfterRefresh { get { return _current[CustomEventName.AfterDocumentRefresh]; } }
            public CustomEvent BeforeSave { get { return _current[CustomEventName.BeforeDocumentSave]; } }
            public CustomEvent AfterSave { get { return _current[CustomEventName.AfterDocumentSave]; } }

            #endregion
        }

        #endregion
    }
}
