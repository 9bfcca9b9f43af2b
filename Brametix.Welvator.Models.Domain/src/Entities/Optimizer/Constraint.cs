using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Enums.Optimizer;

namespace Brametix.Welvator.Models.Domain.Entities.Optimizer
{
  /// <summary>
  /// Represents one constraint for an Optimizer request.
  /// </summary>
  [DataContract]
  public class Constraint
  {
    #region Private Fields

    private int _id;
    private double _value;
    private Comparator _comparator;
    private Operator _operator;

    #endregion

    #region Public Properties

    /// <summary>
    /// The id.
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
    /// The value.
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
    /// The comparator.
    /// </summary>
    [DataMember]
    public Comparator Comparator
    {
      get
      {
        return _comparator;
      }

      set
      { 
        _comparator = value;
      }
    }

    /// <summary>
    /// The operator.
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
