/*
 * Data contract that carries text and flags back to a caller and has no logic. All ten properties
 * are marked DataMember, so each one is serialized. Strings left unset stay null and flags left
 * unset stay false.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	[DataContract]
	public class LegacyWebDocEditHandleResponse
	{
		[DataMember]
		public string AlertMessage { get; set; }

		[DataMember]
		public string Confirm { get; set; }

		[DataMember]
		public string EmailUri { get; set; }

		[DataMember]
		public bool IsSimpleEmail { get; set; }

		[DataMember]
		public string LockOwnerName { get; set; }

		[DataMember]
		public bool ShowAlert { get; set; }

		[DataMember]
		public bool ShowConfirmation { get; set; }

		[DataMember]
		public bool DoShareCallBack { get; set; }

		[DataMember]
		public bool DoSimpleEmail { get; set; }

		[DataMember]
		public bool DoRevokeCallBack { get; set; }

	}
}
