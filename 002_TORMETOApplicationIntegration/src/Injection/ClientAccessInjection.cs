/*
 * Builds a registry of injector types from the executing assembly and, for each API call, wraps a
 * data accessor in fresh instances of the matching injectors. The constructor scans the assembly
 * once. Each ClientInjector subclass is keyed by the entity and method named in its
 * InjectionPluginAttribute. Subclasses that require configuration are kept only if the profile's
 * injection list names them. Inject asks Find for instances matched by exact, entity-wide and
 * global keys, then chains them around the accessor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.ApplicationIntegration.Injection
{
    internal class ClientAccessInjection
    {
        private string m_AppId;
        /// <summary>
        /// Maps "Entity.Method" keys, where either part may be "*", to injector types in the order
        /// the assembly scan met them; only LoadClientInjectors fills it.
        /// </summary>
        private Dictionary<string, List<Type>> m_Injectors = new Dictionary<string, List<Type>>();

        public ClientAccessInjection(string appId)
        {
            m_AppId = appId;
            LoadClientInjectors();
        }

        private void LoadClientInjectors()
        {
            // Stays empty if the profile cannot be read, because the catch below discards every
            // exception; then only injectors that do not require configuration are registered.
            var selectedClientInjectors = new string[] { };

            m_Injectors.Clear();
            try
            {
                using (var profile = ProfileSettings.CreateCommonProfile(m_AppId))
                {
                    var injections = profile.Sections["ApplicationIntegration"].Entries["Injections"].GetString();
                    selectedClientInjectors = injections.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
            catch
            {
            }

            foreach (var type in Assembly.GetExecutingAssembly().GetTypes())
            {
                // IsSubclassOf excludes ClientInjector itself, and types without the attribute or
                // with an empty entity or method name are skipped.
                if (type.IsSubclassOf(typeof(ClientInjector)))
                {
                    var attr = Attribute.GetCustomAttribute(type, typeof(InjectionPluginAttribute)) as InjectionPluginAttribute;
                    if (attr != null)
                    {
                        var entityString = attr.EntityName;
                        var methodName = attr.MethodName;
                        if (!string.IsNullOrEmpty(entityString) && !string.IsNullOrEmpty(methodName))
                        {
                            // Profile names are compared with the class name ignoring case, so a
                            // listed "myinjector" selects a class named MyInjector.
                            if (!attr.ConfigureRequired || selectedClientInjectors.Any(x => string.Compare(x, type.Name, StringComparison.OrdinalIgnoreCase) == 0))
                            {
                                var key = string.Format("{0}.{1}", entityString, methodName);
                                List<Type> list;
                                if (m_Injectors.TryGetValue(key, out list))
                                {
                                    list.Add(type);
                                }
                                else
                                {
                                    list = new List<Type>(new[] { type });
                                    m_Injectors.Add(key, list);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each injector wraps the result of the previous one, so the last one found is outermost
        /// and receives the call first. With A for "Order.Find", B for "Order.*" and C for "*.*", a
        /// call passes C, then B, then A, then the given accessor. With no match the accessor comes
        /// back unchanged.
        /// </summary>
        public T Inject<T>(string method, string uri, T accessor)
            where T : class
        {
            var injectors = Find(method, uri);
            var createdAccessor = accessor;
            foreach (var injector in injectors)
            {
                createdAccessor = injector.Wrap<T>(createdAccessor);
            }
            return createdAccessor;
        }

        private List<ClientInjector> Find(string method, string uri)
        {
            var injectors = new List<ClientInjector>();

            var entityName = Remoting.ApiTool.ParseUriEntityName(uri);

            // Keys join the entity parsed from the URI with the method string exactly as passed;
            // the dictionary compares keys case-sensitively.
            AddInjectorsByKey(injectors, string.Format("{0}.{1}", entityName, method));
            AddInjectorsByKey(injectors, string.Format("{0}.*", entityName));
            AddInjectorsByKey(injectors, "*.*");

            return injectors;
        }

        private void AddInjectorsByKey(List<ClientInjector> injectors, string key)
        {
            List<Type> list;
            if (m_Injectors.TryGetValue(key, out list))
            {
                foreach (var type in list)
                {
                    // A new instance is created and given the app id on every lookup, so no
                    // injector object is shared between calls.
                    var injector = Activator.CreateInstance(type) as ClientInjector;
                    injector.Configure(m_AppId);
                    injectors.Add(injector);
                }
            }
        }
    }
}
