using System;
using System.Runtime.Serialization;

namespace Brametix.Global.Utilities.IDs
{
    /// <summary>
    /// Identifier made of a server id (SID), an id and an optional unique id. New has all parts
    /// unset (-1 and Guid.Empty).
    /// </summary>
    [Serializable]
    [DataContract]
    public struct VStratID
    {
        public static readonly VStratID New = new VStratID(-1, -1, Guid.Empty);

        [DataMember]
        public int SID { get; private set; }

        [DataMember]
        public int ID { get; private set; }

        [DataMember]
        public Guid UniqueID { get; private set; }

        public VStratID(int id) : this(-1, id, Guid.Empty) { }

        public VStratID(int sid, int id) : this(sid, id, Guid.Empty) { }

        public VStratID(Guid uniqueID) : this(-1, -1, uniqueID) { }

        public VStratID(int sid, int id, Guid uniqueID) : this()
        {
            SID = sid;
            ID = id;
            UniqueID = uniqueID;
        }
    }
}
