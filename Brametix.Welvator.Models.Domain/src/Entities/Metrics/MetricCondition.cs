using System;
using System.Globalization;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
  /// <summary>
  /// Represents a single condition clause in a list of conditions.
  /// </summary>
  [Serializable]
  public class MetricCondition
  {
    /// <summary>
    /// A new condition joins the previous one with And unless told otherwise.
    /// </summary>
    private MetricBooleanOperator _booleanOperator = MetricBooleanOperator.And;

    /// <summary>
    /// The metric id.
    /// </summary>
    public string MetricID
    {
      get;
      set;
    }

    /// <summary>
    /// The operator.
    /// </summary>
    public MetricOperator Operator
    {
      get;
      set;
    }

    /// <summary>
    /// The arithmetic operator.
    /// </summary>
    public MetricArithmeticOperator ArithmeticOperator
    {
      get;
      set;
    }

    /// <summary>
    /// The decision operator.
    /// </summary>
    public MetricDecisionOperator DecisionOperator
    {
      get;
      set;
    }

    /// <summary>
    /// The value.
    /// </summary>
    public object Value
    {
      get;
      set;
    }

    /// <summary>
    /// The boolean operator.
    /// </summary>
    public MetricBooleanOperator BooleanOperator 
    {
      get
      {
        return _booleanOperator;
      }
      
      set
      {
        _booleanOperator = value;
      }
    }

    /// <summary>
    /// The ID for the condition as stored in the conditions table.
    /// </summary>
    public int ID
    {
      get;
      set;
    }


    /// <summary>
    /// Returns a string representation of the condition.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      return string.Format(System.Globalization.CultureInfo.InvariantCulture,
        "MetricCondition: {0} {1} {2} {3}",
        BooleanOperator,
        MetricID,
        Operator,
        Value);
    }

    /// <summary>
    /// Determines if the given object is equal to this object.
    /// </summary>
    /// <param name="obj">The object to check.</param>
    /// <returns>True if the objects are equal, false otherwise.</returns>
    public override bool Equals(object obj)
    {
      MetricCondition mc = obj as MetricCondition;
      // ArithmeticOperator, DecisionOperator and ID are left out, so two conditions that differ
      // only in those count as equal.
      return mc != null
        && ((MetricID == null && mc.MetricID == null)
            || (MetricID != null && MetricID.Equals(mc.MetricID)))
        && BooleanOperator == mc.BooleanOperator
        && Operator == mc.Operator
        && ((Value == null && mc.Value == null) || (Value != null && Value.Equals(mc.Value)));
    }

    /// <summary>
    /// Gets the hash code for this instance.
    /// </summary>
    /// <returns>The hast code for this instance</returns>
    public override int GetHashCode()
    {
      // Uses the same fields as Equals, so equal conditions always give equal hash codes.
      return BooleanOperator.GetHashCode()
        + (MetricID != null ? MetricID.GetHashCode() : 0)
        + Operator.GetHashCode()
        + (Value != null ? Value.GetHashCode() : 0);
    }

    /// <summary>
    /// Make a clone of metric condition
    /// </summary>
    /// <returns></returns>
    public MetricCondition Clone()
    {
      MetricCondition newMetricCondition = new MetricCondition();
      newMetricCondition.BooleanOperator = BooleanOperator;
      newMetricCondition.MetricID = MetricID;
      newMetricCondition.Operator = Operator;
      newMetricCondition.ArithmeticOperator = ArithmeticOperator;
      newMetricCondition.DecisionOperator = DecisionOperator;
      // Value is a reference copy; a mutable value object ends up shared between the clone and the
      // original.
      newMetricCondition.Value = Value;
      newMetricCondition.ID = ID;

      return newMetricCondition;
    }
  }
}
