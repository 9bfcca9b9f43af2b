using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// A search saved by a user.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SavedSearch
    {
    }
}
