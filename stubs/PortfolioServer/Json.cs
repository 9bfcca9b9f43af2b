// Stand-in for the portfolio web server's JSON layer: JavaScriptSerializer set up as the server answers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Script.Serialization;
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.Assignments;

namespace StandIn.PortfolioServer
{
    internal static class Json
    {
        public static JavaScriptSerializer Create()
        {
            var serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            serializer.RegisterConverters(new JavaScriptConverter[] { new EntityConverter() });
            return serializer;
        }

        /// <summary>
        /// EntityBase's RequestorID and Delegators read the thread's principal, which a request here does not
        /// carry, so entities travel with their own properties only.
        /// </summary>
        private sealed class EntityConverter : JavaScriptConverter
        {
            public override IEnumerable<Type> SupportedTypes
            {
                get { return new[] { typeof(AssignmentStatus) }; }
            }

            public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
            {
                return Properties(obj.GetType()).Where(p => p.CanRead).ToDictionary(p => p.Name, p => p.GetValue(obj, null));
            }

            public override object Deserialize(IDictionary<string, object> dictionary, Type type, JavaScriptSerializer serializer)
            {
                object entity = Activator.CreateInstance(type);
                foreach (var property in Properties(type).Where(p => p.CanWrite && dictionary.ContainsKey(p.Name)))
                {
                    property.SetValue(entity, serializer.ConvertToType(dictionary[property.Name], property.PropertyType), null);
                }
                return entity;
            }

            private static IEnumerable<PropertyInfo> Properties(Type type)
            {
                return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.DeclaringType != typeof(EntityBase) && p.GetIndexParameters().Length == 0);
            }
        }
    }
}
