/*
 * Describes one kind of link with an ID, a name, a system name and separate labels for its two
 * ends (FromName, ToName). It is a serializable data contract built on EntityBase, and it has no
 * logic of its own.
 */
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Classes
{
	[Serializable, DataContract]
	public class LinkType : EntityBase
	{
		private int? _id = null;
		private string _name;
		private string _systemName;
		private string _fromName;
		private string _toName;
		private int? _linkSide = null;

		public LinkType() { }

		[DataMember]
		public int? ID
		{
			get { return _id; }
			set { _id = value; }
		}

		[DataMember]
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		[DataMember]
		public string SystemName
		{
			get { return _systemName; }
			set { _systemName = value; }
		}

		[DataMember]
		public string FromName
		{
			get { return _fromName; }
			set { _fromName = value; }
		}

		[DataMember]
		public string ToName
		{
			get { return _toName; }
			set { _toName = value; }
		}

		/// <summary>
		/// This property has no DataMember attribute, so DataContractSerializer skips it and the
		/// value is lost on a round trip; ID and LinkSide are nullable, so "not set" can be told
		/// apart from zero.
		/// </summary>
		public int? LinkSide
		{
			get { return _linkSide; }
			set { _linkSide = value; }
		}

	}
}
