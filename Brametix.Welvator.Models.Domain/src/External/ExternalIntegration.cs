/*
 * Answers an external request by creating a response and copying into it, by reflection, every
 * writable response property that has a readable request property of the same name and type.
 * SubmitRequest is virtual, so subclasses can replace this echo behaviour.
 */
using System;
using System.Linq;
using System.Reflection;
using Brametix.Welvator.Models.Domain.Entities.External;
using Brametix.Welvator.Models.Domain.Interfaces.External;

namespace Brametix.Welvator.Models.Domain.External
{
    public class ExternalIntegration : IExternalIntegration
    {
        #region IExternalIntegration Members

        public virtual ExternalResponse SubmitRequest(ExternalRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            ExternalResponse response = new ExternalResponse();
            // Matching needs the exact name and exact type. An int on the request and a nullable
            // int of the same name on the response are not copied, and the response keeps its
            // default.
            PropertyInfo[] inputProperties = request.GetType().GetProperties();
            PropertyInfo[] outputProperties = response.GetType().GetProperties();
            foreach (PropertyInfo responseProp in outputProperties)
            {
                if (responseProp.CanWrite)
                {
                    PropertyInfo requestProp = inputProperties.FirstOrDefault(p =>
                         (p.Name.Equals(responseProp.Name) &&
                         (p.PropertyType.Equals(responseProp.PropertyType))) &&
                         p.CanRead);

                    if (requestProp != null)
                    {
                        // The value is assigned as-is, so a reference-typed property ends up
                        // pointing to the same object in both request and response.
                        responseProp.SetValue(response, requestProp.GetValue(request, null), null);
                    }
                }
            }

            return response;
        }

        #endregion
    }
}
