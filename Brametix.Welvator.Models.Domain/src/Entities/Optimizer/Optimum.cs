using System;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Enums.Optimizer;

namespace Brametix.Welvator.Models.Domain.Entities.Optimizer
{
  /// <summary>
  /// Represents one optimum.
  /// </summary>
  [Serializable]
  [DataContract]
  public class Optimum
  {
    #region Private Fields 

    private OptimizeType _optimizeType;
    private string _name;
    private double _totalSum;
    private double _totalAverage;
    private int _metricID;
    /// <summary>
    /// A parameterless constructor kept for serializers; name, type and metric ID stay at their
    /// defaults.
    /// </summary>
    public Optimum()
    {
    }
    #endregion

    /// <summary>
    /// Initialized a instance of the optimum
    /// </summary>
    /// <param name="name"></param>
    /// <param name="optimizeType"></param>
    /// <param name="metricID"></param>
    public Optimum(string name, OptimizeType optimizeType, int metricID)
    {
      _name = name;
      _optimizeType = optimizeType;
      _metricID = metricID;
    }

    #region Public Properties

    /// <summary>
    /// The total sum of the target.
    /// </summary>
    [DataMember]
    public double TotalSum
    {
      get
      {
        return _totalSum;
      }

      set
      {
        _totalSum = value;
      }
    }

    /// <summary>
    /// The total average of the target.
    /// </summary>
    [DataMember]
    public double TotalAverage
    {
      get
      {
        return _totalAverage;
      }

      set
      {
        _totalAverage = value;
      }
    }

    /// <summary>
    /// The name.
    /// </summary>
    [DataMember]
    public string Name
    {
      get
      {
        return _name;
      }

      set
      {
        _name = value;
      }
    }

    /// <summary>
    /// The optimize type.
    /// </summary>
    [DataMember]
    public OptimizeType OptimizeType
    {
      get
      {
        return _optimizeType;
      }

      set
      {
        _optimizeType = value;
      }
    }

    /// <summary>
    /// Metric ID column value.
    /// </summary>
    [DataMember]
    public int MetricID
    {
      get
      {
        return _metricID;
      }

      set
      {
        _metricID = value;
      }
    }

    #endregion
  }
}
