using System;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
  /// <summary>
  /// Represent a Metric Formula that can be used in calculations such as
  /// Formula Metrics and VP Rank Metrics
  /// </summary>
  [Serializable]
  public class MetricFormula
  {
    #region Private Fields 

    private int _id;
    private string _formula;
    private string _formulaTokens;
    private string _explodedFormula;

    #endregion

    /// <summary>
    /// The default constructor.
    /// </summary>
    public MetricFormula()
    {
    }

    #region Public Properties

    /// <summary>
    /// Gets/Sets the Id.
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
    /// Gets/Sets the formula.
    /// </summary>
    public string Formula
    {
      get
      {
        // Stored and returned unchanged, with no parsing or validation.
        return _formula;
      }

      set
      {
        _formula = value;
      }
    }

    /// <summary>
    /// Gets/Sets the formula tokens.
    /// Ex: $123*234$ PN 234 + CM 5
    /// Translates to $Metric1*234$ PN 234 + CM 5
    /// </summary>
    public string FormulaTokens
    {
      get
      {
        return _formulaTokens;
      }

      set
      {
        _formulaTokens = value;
      }
    }

    /// <summary>
    /// Gets/Sets the exploded formula.
    /// Name   |  Formula ($123*234$ + 234 + 3)
    /// Metric1|  $234$ + $324$ - 10
    /// Metric2|  30 + 50 + 43
    /// ======================================
    /// $Metric1|  $234$ + $324$ - 10$
    /// $Metric2|  30 + 50 + 43$
    /// $Metric1|  $234$ + $324$ - 10$*234$ + 234 + 3
    /// $Metric2|  30 + 50 + 43$*234$ + 234 + 3
    /// </summary>
    public string ExplodedFormula
    {
      get
      {
        return _explodedFormula;
      }

      set
      {
        _explodedFormula = value;
      }
    }

    #endregion
  }
}
