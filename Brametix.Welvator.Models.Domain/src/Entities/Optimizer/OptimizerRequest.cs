using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Global.Utilities.Collections;

namespace Brametix.Welvator.Models.Domain.Entities.Optimizer
{
  /// <summary>
  /// Represents parameters for an Optimization request. The client will need to set the asynchronous parameter, providing the notification endpoint,
  /// if they do not wish to wait for the call to complete. The call will return the Optimization ID, allowing the client to retrieve the result later.
  /// </summary>
  [Serializable]
  [DataContract]
  public class OptimizerRequest
  {
    #region Private Fields

    private XmlSerializableDictionary<string, object> _params;
    private Optimum _target;
    private int _optimizationID;
    private List<Node> _nodes;
    private List<MetricCondition> _constraints;

    #endregion

    #region Public Properties

    /// <summary>
    /// Request parameters, can be any key value pair.
    /// </summary>
    [DataMember]
    public XmlSerializableDictionary<string, object> Params
    {
      get
      {
        return _params;
      }
      set
      {
        _params = value;
      }
    }

    /// <summary>
    /// Potentially nested targets of the optimizer.
    /// </summary>
    [DataMember]
    public Optimum Target
    {
      get
      {
        return _target;
      }
      set
      {
        _target = value;
      }
    }

    /// <summary>
    /// The optimizer id.
    /// </summary>
    [DataMember]
    public int OptimizationID
    {
      get
      {
        return _optimizationID;
      }

      set
      {
        _optimizationID = value;
      }
    }

    /// <summary>
    /// Gets or sets the node list.
    /// </summary>
    [DataMember]
    public List<Node> Nodes
    {
      // Lazy creation means Nodes is never null when read, even after deserialization leaves the
      // field unset.
      get
      {
        if (_nodes == null)
        {
          _nodes = new List<Node>();
        }
        return _nodes;
      }

      set
      {
        _nodes = value;
      }
    }

    /// <summary>
    /// Gets or sets the list of constraints.
    /// </summary>
    [DataMember]
    public List<MetricCondition> Constraints
    {
      // Constraints are expressed as metric conditions, not as the optimizer Constraint type.
      get
      {
        if (_constraints == null)
        {
          _constraints = new List<MetricCondition>();
        }
        return _constraints;
      }

      set
      {
        _constraints = value;
      }
    }

    #endregion
  }
}
