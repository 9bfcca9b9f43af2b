using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Configuration
{
  /// <summary>
  /// Language loaded from the L10n API. This stores the basic information about the language, however all language data is stored in the data structures
  /// provided by the L10n API so that they may be supported across Welvator and Kairos.
  /// </summary>
  [Serializable]
  [ComVisible(true)]
  [DataContract]
  public class Language : EntityBase
  {
    /// <summary>
    /// ID of the language
    /// </summary>
    [DataMember]
    public int ID
    { get; set; }
    /// <summary>
    /// Name of the language
    /// </summary>
    [DataMember]
    public string Name
    { get; set; }
    /// <summary>
    /// Culture code for the language (.NET format)
    /// </summary>
    [DataMember]
    public string CultureCode
    { get; set; }
    /// <summary>
    /// LCID for the language
    /// </summary>
    [DataMember]
    public int LCID
    { get; set; }
    /// <summary>
    /// True if this is the default (primary) language
    /// </summary>
    [DataMember]
    public bool IsDefault
    { get; set; }
  }
}
