using System;
using System.Collections.Generic;

using Brametix.Global.Models.Domain.Exceptions;
using Brametix.Welvator.Models.Domain.Enums;

namespace Brametix.Welvator.Models.Domain.Interfaces.Notifications
{
    /// <summary>
    /// Manager contract for raising notification events.
    /// </summary>
    public interface INotificationsManager : Global.Models.Domain.Interfaces.Msd.IMsd
    {
        /// <summary>
        /// Creates a notification event, adding it to the notification message pump (queue) that will allow external observers to be notified asynchronously
        /// </summary>
        /// <param name="type">The type of notification</param>
        /// <param name="data">A dictionary of notification data, encoding the event specific occurrence</param>
        void CreateNotificationEvent(NotificationType type, IDictionary<NotificationData, Object> data);
    }
}
