/*
 * Carries one optimizer metric as a data contract: a numeric value keyed by an integer ID and
 * system name and tied to a project. Node holds a list of these.
 */
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Optimizer
{
  /// <summary>
  /// Represents one metric.
  /// </summary>
  [Serializable]
  [DataContract]
  public class Metric
  {
    #region Private Fields 

    private int _id;
    /// <summary>
    /// Stored as a double, so every metric value crosses the contract in floating-point form.
    /// </summary>
    private double _value;
    private string _systemName;
    /// <summary>
    /// A plain int that stays 0 when the caller does not set it.
    /// </summary>
    private int _projectID;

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
    /// The system name.
    /// </summary>
    [DataMember]
    public string SystemName
    {
      get
      {
        return _systemName;
      }

      set
      {
        _systemName = value;
      }
    }

    /// <summary>
    /// The project id.
    /// </summary>
    [DataMember]
    public int ProjectID
    {
      get
      {
        return _projectID;
      }

      set
      {
        _projectID = value;
      }
    }

    #endregion
  }
}
