using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Optimizer
{
  /// <summary>
  /// Represents one node.
  /// </summary>
  [Serializable]
  [DataContract]
  public class Node
  {
    #region Private Fields 

    private int _id;
    private List<Metric> _metrics;
    private bool _forcedIn;

    #endregion

    #region Public Properties 

    /// <summary>
    /// The ID.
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
    /// The list of metrics, owned by the node.
    /// </summary>
    [DataMember]
    public List<Metric> Metrics
    {
      // Created on first read, so callers never get null from a new node; assigning null through
      // the setter resets it on the next read.
      get
      {
        if (_metrics == null)
        {
          _metrics = new List<Metric>();
        }
        return _metrics;
      }

      set
      {
        _metrics = value;
      }
    }

    /// <summary>
    /// Whether or not this node is forced in.
    /// </summary>
    [DataMember]
    public bool ForcedIn
    {
      get
      {
        return _forcedIn;
      }

      set
      {
        _forcedIn = value;
      }
    }

    #endregion
  }
}
