using System;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
  /// <summary>
  /// Represents a single metric value used in a filter.
  /// </summary>
  /// <remarks>
  /// Value will be serialized as a string.
  /// </remarks>
  [Serializable]
  public class FilterMetricValue
  {
    #region Private Fields 

    private int _dataTypeID;
    private int _id;
    private string _rawValue;
    private string _filterValue1;
    private string _filterValue2;
    private int? _precision;

    #endregion

    /// <summary>
    /// Represents a single metric value used in a filter.
    /// </summary>
    /// <remarks>
    /// Value will be serialized as a string.
    /// </remarks>
    public FilterMetricValue()
    {
    }

    #region Public Properties 

    /// <summary>
    /// The DataTypeID
    /// </summary>
    public int DataTypeID
    {
      get
      {
        return _dataTypeID;
      }

      set
      {
        _dataTypeID = value;
      }
    }

    /// <summary>
    /// The ID.
    /// </summary>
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
    /// Gets/Sets the precision.
    /// Should only be used if the metric
    /// has a precision and is a number type.
    /// </summary>
    public int? Precision
    {
      get
      {
        return _precision;
      }

      set
      {
        _precision = value;
      }
    }

    /// <summary>
    /// Gets or sets the filter value 1.
    /// </summary>
    public string FilterValue1
    {
      get
      {
        return _filterValue1;
      }

      set
      {
        _filterValue1 = value;
      }
    }

    /// <summary>
    /// Gets or sets the filter value 2.
    /// </summary>
    public string FilterValue2
    {
      get
      {
        return _filterValue2;
      }

      set
      {
        _filterValue2 = value;
      }
    }

    /// <summary>
    /// The raw value.  For metrics of type number or date, this is
    /// the value selected by the user.  Otherwise it is the same as the
    /// filter value.
    /// </summary>
    public string RawValue
    {
      get
      {
        return _rawValue;
      }

      set
      {
        _rawValue = value;
      }
    }

    #endregion
  }
}
