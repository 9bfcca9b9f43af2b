using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// An error found while saving the data of a smart document: the error code, the name of the
    /// metric or matrix it concerns, its message and the parameters of that message.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SmartDocumentError
    {
        public SmartDocumentError(ushort code, string name, string message, object[] parameters)
        {
            this.Code = code;
            this.Name = name;
            this.Message = message;
            this.Parameters = parameters;
        }

        [DataMember]
        public ushort Code { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public object[] Parameters { get; set; }
    }
}
