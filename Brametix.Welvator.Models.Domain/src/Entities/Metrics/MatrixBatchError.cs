/*
 * Turns a matrix metric batch error into a message and its parameters. ErrorMessage and
 * ErrorParams split the local error codes the same way. Three matrix-level codes (MatrixNotFound,
 * MatrixInvalid, MatrixModelNotFound) name only the matrix. Every other code also carries the row
 * and the fields inherited from the base error. DocumentError reuses the base document error but
 * renames it after the matrix.
 */
using System;
using System.Collections.Generic;

using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Global.Models.Domain.Exceptions;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
  /// <summary>
  /// Representation of an Error that occurred while processing a Batch Metric request in the context of Matrix metric.
  /// </summary>
  [Serializable]
  public class MatrixBatchError : MetricBatchError
  {
    /// <summary>
    /// Used by all three overrides: first in both message formats, first in the parameter list, and
    /// as the document error's name.
    /// </summary>
    private string _matrixName;
    /// <summary>
    /// Appears only for row-level errors; for the three matrix-level codes it is left out of both
    /// the message and the parameters.
    /// </summary>
    private int _rowID;

    /// <summary>
    /// Returns a string representation of the error that occured.
    /// </summary>
    protected override string ErrorMessage
    {
      get
      {
        string error = null;
        // Set only for the three matrix-level codes; it chooses the shorter message format below.
        bool hasSimpleError = false;

        switch (LocalError)
        {
          case LocalizableError.MatrixNotFound:
            error = "Matrix Not Found";
            hasSimpleError = true;
            break;

          case LocalizableError.MatrixInvalid:
            error = "Invalid Matrix";
            hasSimpleError = true;
            break;

          case LocalizableError.MatrixModelNotFound:
            error = "Matrix Not Found in Model";
            hasSimpleError = true;
            break;

          // From here down are row-level errors, so hasSimpleError stays false and the row format
          // is used.
          case LocalizableError.MatrixMetricNotFound:
            error = "Metric Not Found in Matrix";
            break;

          case LocalizableError.MatrixInactiveMetric:
            error = "Inactive Metric";
            break;

          case LocalizableError.MatrixInvalidListValue:
            error = "Invalid List Value";
            break;

          case LocalizableError.MatrixInvalidMultiListValue:
            error = "Invalid Multi-select List Value";
            break;

          case LocalizableError.MatrixInvalidMetricName:
            error = "Metric Not Found";
            break;
            
          case LocalizableError.MatrixTypeMismatchDate:
            error = "Type Mismatch, Date";
            break;

          case LocalizableError.MatrixTypeMismatchNumber:
            error = "Type Mismatch, Number";
            break;

          case LocalizableError.MatrixNoValue:
            error = "Metric Requires a Value";
            break;

          // An unlisted LocalError throws here rather than returning a blank message; adding a new
          // matrix code needs a case in this switch.
          default:
            throw new NotSupportedException(string.Format("Error code {0} is not supported.", ErrorCode));
        }

        if (hasSimpleError)
        {
          // Example: MatrixName "Budget" with MatrixInvalid gives "Budget : Invalid Matrix".
          return string.Format("{0} : {1}", MatrixName, error);
        }
        // Example: MatrixName "Budget", RowID 3, SystemName "Cost" with MatrixNoValue gives
        // "Matrix Budget, Row 3, Cost : Metric Requires a Value".
        return string.Format("Matrix {0}, Row {1}, {2} : {3}", MatrixName, RowID, SystemName, error);
      }
    }

    /// <summary>
    /// Custom parameters of the error message.
    /// </summary>
    protected override object[] ErrorParams
    {
      get
      {
        List<object> parameters = new List<object>();
        parameters.Add(MatrixName);

        // Must match the hasSimpleError cases in ErrorMessage. Unlike ErrorMessage, this getter
        // has no default throw, so an unlisted code still gets the row-level parameters.
        if (LocalError != LocalizableError.MatrixNotFound && LocalError != LocalizableError.MatrixInvalid && LocalError != LocalizableError.MatrixModelNotFound)
        {
          parameters.Add(RowID);
          parameters.AddRange(base.ErrorParams);
        }
        // For a row-level error the order is MatrixName, RowID, then the base parameters.
        return parameters.ToArray();
      }
    }

    /// <summary>
    /// Gets the document error, named after the matrix.
    /// </summary>
    public override SmartDocumentError DocumentError
    {
      get
      {
        // The base object is changed in place before it is returned, so only Name differs from the
        // base result.
        SmartDocumentError error = base.DocumentError;
        error.Name = MatrixName;
        return error;
      }
    }

    /// <summary>
    /// Gets or sets the matrix name.
    /// </summary>
    public string MatrixName
    {
      get
      {
        return _matrixName;
      }

      set
      {
        _matrixName = value;
      }
    }

    /// <summary>
    /// Gets or sets the row ID.
    /// </summary>
    public int RowID
    {
      get
      {
        return _rowID;
      }

      set
      {
        _rowID = value;
      }
    }
  }
}
