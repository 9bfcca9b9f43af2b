/*
 * Wraps an int id in a value type that compares, equates, hashes and prints exactly as the int
 * does, and converts to and from int implicitly. Empty (0) and New (-1) are reserved; only
 * positive ids are valid, so an id such as -7 is neither valid nor new or empty.
 */
using System;
using System.Runtime.Serialization;

namespace Brametix.Global.Utilities.IDs
{
    /// <summary>
    /// Identifier of an Elvabex entity: a wrapped int. Empty is 0 and New, an entity not yet
    /// stored, is -1.
    /// </summary>
    [Serializable]
    [DataContract]
    public struct ElvabexID : IComparable<ElvabexID>, IEquatable<ElvabexID>
    {
        public static readonly ElvabexID Empty = new ElvabexID(0);
        public static readonly ElvabexID New = new ElvabexID(-1);

        /// <summary>
        /// The data contract stores the int under the member name ID.
        /// </summary>
        [DataMember(Name = "ID")]
        private int _id;

        /// <summary>
        /// default(ElvabexID) does not run this constructor but still holds 0, so it equals Empty.
        /// </summary>
        public ElvabexID(int id)
        {
            _id = id;
        }

        public int ID
        {
            get { return _id; }
        }

        public bool IsNewOrEmpty
        {
            // Compares against the fields of New and Empty: -1 and 0 give true, while 5 and -7
            // give false.
            get { return _id == New._id || _id == Empty._id; }
        }

        public bool IsValid
        {
            get { return _id > 0; }
        }

        public int CompareTo(ElvabexID other)
        {
            return _id.CompareTo(other._id);
        }

        public bool Equals(ElvabexID other)
        {
            return _id == other._id;
        }

        public override bool Equals(object obj)
        {
            return obj is ElvabexID && Equals((ElvabexID)obj);
        }

        public override int GetHashCode()
        {
            return _id.GetHashCode();
        }

        public override string ToString()
        {
            return _id.ToString();
        }

        public static bool operator ==(ElvabexID left, ElvabexID right)
        {
            return left._id == right._id;
        }

        public static bool operator !=(ElvabexID left, ElvabexID right)
        {
            return left._id != right._id;
        }

        public static implicit operator ElvabexID(int id)
        {
            return new ElvabexID(id);
        }

        public static implicit operator int(ElvabexID id)
        {
            return id._id;
        }
    }
}
