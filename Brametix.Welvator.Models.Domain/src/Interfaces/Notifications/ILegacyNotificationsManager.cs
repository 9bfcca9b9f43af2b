using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities;

namespace Brametix.Welvator.Models.Domain.Interfaces.Notifications
{
    /// <summary>
    /// Defines a messenger system-wide event handler. Provides ability to post an event (occurrence) that may need to be communicated external to the application. 
    /// </summary>
    /// <remarks>Generally, 'fire and forget' semantics are expected. This API provides a reference implementation on the .Net framework.</remarks>
    public interface ILegacyNotificationsManager : IUnknown
    {
        /// <summary>
        /// Posts a orporate messenger system-wide event that may need to be communicated external to the application. 
        /// </summary>
        /// <param name="EventType">The event that has occurred within the system which requires delivery of communication to external resources.</param>
        /// <param name="oData">The information describing the event. It is advisable to use value types rather than references to facillitate easy serialization.</param>
        /// <remarks>Generally, 'fire and forget' semantics are expected (because of this there is not return value). This API provides a reference implementation on the .Net framework.</remarks>
        void PostNotificationEvent(int EventType, object [] oData);
    }
}
