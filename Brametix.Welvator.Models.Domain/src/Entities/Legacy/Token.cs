#region

#endregion

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
  #region

  #endregion

  /// <summary>
  /// Contains Token definition
  /// </summary>
  public class Token
  {
    /// <summary>
    /// Friendly token name
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Token UniqueName
    /// </summary>
    public string UniqueName { get; set; }

    /// <summary>
    /// Token value for display 
    /// </summary>
    public string HtmlData { get; set; }

    /// <summary>
    /// Token value 
    /// </summary>
    public string TextData { get; set; }

  }
}
