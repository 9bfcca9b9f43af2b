/*
 * Stores a default date choice and its offset as plain integers, both serialized as data members.
 */
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
	[Serializable]
	[DataContract]
	public class DefaultDateType : EntityBase
	{
        /// <summary>
        /// DateType holds one of these values as an int; nothing here checks that the value is 1, 2
        /// or 3.
        /// </summary>
        public enum DateTypeEnum
        {
            Manual = 1,
            Days = 2,
            Percent = 3
        };

		#region Members
		private int _defaultDateType;
		private int _dateTypeOffset;
		#endregion
		#region Properties
		[DataMember]
		public int DateType
		{
			get
			{
				return _defaultDateType;
			}
			set
			{
				_defaultDateType = value;
			}
		}
		[DataMember]
		public int DateTypeOffset
		{
			get
			{
				return _dateTypeOffset;
			}
			set
			{
				_dateTypeOffset = value;
			}
		}
		#endregion
	}
}
