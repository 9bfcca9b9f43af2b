using System;
using System.Globalization;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
  /// <summary>
  /// The MetricOperatorDisplay decorates a single MetricOperator that is used for WHERE clause conditions.
  /// </summary>
  [AttributeUsage(AttributeTargets.Field), Serializable]
  public sealed class MetricOperatorDisplayAttribute : Attribute
  {
    /// <summary>
    /// Gets or sets the attribute's display text.
    /// </summary>
    public string DisplayText
    {
      get;
      private set;
    }

    /// <summary>
    /// Gets or sets the attribute's sql text
    /// </summary>
    public string SqlText
    {
      get;
      private set;
    }
    /// <summary>
    /// Constructor for metric operator display attribute.
    /// </summary>
    /// <param name="displayText">The value for the display text property.</param>
    /// <param name="sqlText">The value for the SQL text property.</param>
    public MetricOperatorDisplayAttribute(string displayText, string sqlText)
    {
      DisplayText = displayText;
      SqlText = sqlText;
    }

    /// <summary>
    /// Constructor for metric operator diplay attribute that requires only one string which is specified
    /// for the display text and is used for SQL text as well.
    /// </summary>
    /// <param name="displayText"></param>
    public MetricOperatorDisplayAttribute(string displayText)
      : this(displayText, displayText)
    {
    }

    /// <summary>
    /// Gets the metric operator display attribute.
    /// </summary>
    /// <param name="op">The value to get the attribute from (typically this is a MetricOperator).</param>
    /// <returns>The MetricOperatorDisplay.</returns>
    /// <exception cref="InvalidOperationException">
    /// Thrown if the type is not an enum type, or the value doesn't have the MetricOperatorDisplayAttribute.
    /// </exception>
    private static MetricOperatorDisplayAttribute GetAttribute(object op)
    {
      // A null op throws a NullReferenceException here rather than the documented
      // InvalidOperationException.
      Type type = op.GetType();
      if (type.IsEnum == false)
      {
        throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Type \"{0}\" must be enum.", type));
      }

      // Looks up the enum field by name; for a value that has no name, GetName returns null and
      // the lookup fails before the check below.
      object[] attributes = 
          type.GetField(Enum.GetName(type, op)).GetCustomAttributes(typeof(MetricOperatorDisplayAttribute), false);

      if (attributes.Length > 0)
      {
        // Only the first attribute is used; the attribute cannot be applied twice anyway, since
        // AllowMultiple is not set.
        return (MetricOperatorDisplayAttribute)attributes[0];
      }

      throw new InvalidOperationException(String.Format(CultureInfo.InvariantCulture, 
        "{0}.{1} does not have the MetricOperatorDisplayAttribute.", 
        type, 
        Enum.GetName(type, op)));
    }

    /// <summary>
    /// Gets the display text of the metric operator.
    /// </summary>
    /// <param name="op">The metric operator.</param>
    /// <returns>The display text.</returns>
    public static string GetDisplayText(object op)
    {
      return GetAttribute(op).DisplayText;
    }

    /// <summary>
    /// Gets the sql text of the metric operator.
    /// </summary>
    /// <param name="op">The metric operator.</param>
    /// <returns>The sql text.</returns>
    public static string GetSqlText(object op)
    { 
      return GetAttribute(op).SqlText;
    }
  }
}
