/*
 * Notification payload holding XML and text bodies, a format and a type. The constructor starts
 * both strings as empty rather than null, with Text format and StatusReport type.
 */
using System;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	public class Notification
	{
		public Notification()
		{
			NotificationXml = String.Empty;
			NotificationText = String.Empty;
			NotificationFormat = NotificationFormat.Text;
			NotificationType = NotificationType.StatusReport;
		}

		public string NotificationXml { get; set; }

		public string NotificationText { get; set; }

		public NotificationFormat NotificationFormat { get; set; }

		public NotificationType NotificationType { get; set; }
	}
}
