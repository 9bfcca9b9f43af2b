/*
 * Holds one optimizer target as a data contract: an integer ID, a numeric value and an Operator
 * from the optimizer enums. It has no logic beyond get and set.
 */
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Enums.Optimizer;

namespace Brametix.Welvator.Models.Domain.Entities.Optimizer
{
  /// <summary>
  /// The optimal value for Constraints
  /// </summary>
  [DataContract]
  public class Target
  {
    #region Private Fields 

    private int _id;
    private double _value;
    /// <summary>
    /// Left at the enum's zero value until a caller sets it.
    /// </summary>
    private Operator _operator;

    #endregion

    /// <summary>
    /// The constructor
    /// </summary>
    public Target()
    {

    }

    #region Public Properties

    /// <summary>
    /// Only the three properties marked DataMember are serialized; the private backing fields carry
    /// no attributes.
    /// </summary>
    [DataMember]
    public int ID
    {
      get
      {
        return _id;
      }

      set
      {
        _id = value;
      }
    }

    /// <summary>
    /// The optiaml Portfolio value
    /// </summary>
    [DataMember]
    public double Value
    {
      get
      {
        return _value;
      }

      set
      {
        _value = value;
      }
    }

    /// <summary>
    /// Operator
    /// </summary>
    [DataMember]
    public Operator Operator
    {
      get
      {
        return _operator;
      }

      set
      {
        _operator = value;
      }
    }
    #endregion

  }
}
