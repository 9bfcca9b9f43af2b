using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Optimizer
{
  /// <summary>
  /// Represents a normalized response from the optimizer service.
  /// </summary>
  [DataContract]
  public class OptimizerResponse
  {
    /// <summary>
    /// True if the returned message indicates success else false.
    /// </summary>
    [DataMember]
    public bool Success
    {
      get;
      set;
    }

    /// <summary>
    /// Message returned from the service.
    /// </summary>
    [DataMember]
    public string Message
    {
      get;
      set;
    }

    /// <summary>
    /// Optimization ID returned from the service.
    /// </summary>
    [DataMember]
    public int OptimizationID
    {
      get;
      set;
    }

    /// <summary>
    /// The best fitness value for the optimization.
    /// </summary>
    [DataMember]
    public Nullable<double> BestFitness
    {
      get;
      set;
    }

    /// <summary>
    /// The time the best fitness was generated.
    /// </summary>
    [DataMember]
    public Nullable<DateTime> BestFitnessTime
    {
      get;
      set;
    }
    
    /// <summary>
    /// A list of ids representing the plan that was generated
    /// for the optimizer.
    /// </summary>
    [DataMember]
    public List<int> BestPlan
    {
      get;
      set;
    }

    /// <summary>
    /// Determines whether the BestFitness, BestFitnessTime and BestPlan all contain a value.
    /// </summary>
    public bool HasBestPlan
    {
      get
      {
        // All three must be present; a non-null but empty BestPlan still counts as having a plan.
        return BestFitness.HasValue && BestFitnessTime.HasValue && BestPlan != null;
      }
    }

    /// <summary>
    /// Constructor for OptimizerResponse.
    /// </summary>
    public OptimizerResponse()
    {  
    }

    /// <summary>
    /// Constructor for OptimizerResponse.
    /// </summary>
    /// <param name="success">Success status.</param>
    /// <param name="message">Message to be mapped to return message.</param>
    /// <param name="optimizerID">OptimizerID to be mapped to return OptimizerID.</param>
    public OptimizerResponse(bool success, string message, int optimizerID)
      : this(success, message, optimizerID, null)
    {
    }

    /// <summary>
    /// Constructor for OptimizerResponse.
    /// </summary>
    /// <param name="success">Success status.</param>
    /// <param name="message">Message to be mapped to return message.</param>
    /// <param name="optimizerID">OptimizerID to be mapped to return OptimizerID.</param>
    /// <param name="ex">Exception to be attached to return message string.</param>
    public OptimizerResponse(bool success, string message, int optimizerID, Exception ex)
    {
      // The parameterless constructor leaves Success false and Message null.
      Success = success;
      OptimizationID = optimizerID; 
      // When an exception is given, its message is appended after a space, for example "Failed
      // Timeout".
      Message = ex != null ? string.Format("{0} {1}", message, ex.Message) : message;
    }

    /// <summary>
    /// Stringify
    /// </summary>
    /// <returns>String representation</returns>
    public override string ToString()
    {
      if(!string.IsNullOrEmpty(Message))
      {
        // Prefixes the type name that object.ToString returns, so the output reads like "TypeName:
        // message".
        return string.Format("{0}: {1}", base.ToString(), Message);
      }
      return base.ToString();
    }
  }
}
