using System;
using System.Collections.Generic;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels
{
  /// <summary>
  /// Progress report attached to a response; the static members build the standard started,
  /// completed and expired reports.
  /// </summary>
  public class ExecutionProgress
  {
    /// <summary>
    /// If available, this is the estimated percentage of work completed.
    /// </summary>
    public double PercentageComplete { get; set; }

    /// <summary>
    /// Estimated time when this operation will completed.It is assumed all other things remaining equal
    /// (i.e. no device hang or network outage, etc), the running operation will complete at or before
    /// the estimated completion time.
    /// </summary>
    public DateTime? EstimatedCompletionTime { get; set; }

    /// <summary>
    /// Used to further scope the code (i.e. to which operation this progress code applies to - installation/upgrade/uninstallation/etc)
    /// </summary>
    public string Context { get; set; }

    /// <summary>
    /// Code used to report progress.
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// Detail message describing the progress
    /// </summary>
    public string Message { get; set; }

    /// <summary>
    /// Additional parameters that could be used to format the message by the UI
    /// </summary>
    public IDictionary<string, string> Parameters { get; set; }

    /// <summary>
    /// Provides a fluent interface for adding estimated completion time
    /// </summary>
    /// <param name="estimatedCompletionTime">Estimated time when this operation will complete</param>
    /// <returns>The ExecutionProgress object</returns>
    public ExecutionProgress WithEstimatedCompletionTime(DateTime estimatedCompletionTime)
    {
      // Overwrites any earlier estimate, unlike the IfNull variant below.
      this.EstimatedCompletionTime = estimatedCompletionTime;

      return this;
    }

    /// <summary>
    /// Provides a fluent interface for adding estimated completion time but only if the
    /// estimated completion time property is currently null
    /// </summary>
    /// <param name="estimatedCompletionTime">Estimated time when this operation will complete</param>
    /// <returns>The ExecutionProgress object</returns>
    public ExecutionProgress WithEstimatedCompletionTimeIfNull(DateTime estimatedCompletionTime)
    {
      // Keeps an estimate that is already set, so a caller can supply a fallback without replacing
      // a better value.
      if (!this.EstimatedCompletionTime.HasValue)
      {
        this.EstimatedCompletionTime = estimatedCompletionTime;
      }

      return this;
    }

    /// <summary>
    /// Each access builds a new instance, so callers may mutate the result without affecting other
    /// reports.
    /// </summary>
    public static ExecutionProgress Started => Progress(code: "Started");

    /// <summary>
    /// The completion time is stamped as the current UTC time at the moment the property is read,
    /// not when the work ended.
    /// </summary>
    public static ExecutionProgress Completed => Progress(code: "Completed", percentageComplete: 100, estimatedCompletionTime: DateTime.UtcNow);

    public static ExecutionProgress Expired => Progress(code: "Expired", estimatedCompletionTime: DateTime.UtcNow);

    /// <summary>
    /// PercentageComplete stays at its default of zero when no percentage is given, so Started and
    /// Expired both report zero.
    /// </summary>
    private static ExecutionProgress Progress(string code, double? percentageComplete = null, DateTime? estimatedCompletionTime = null)
    {
      var result = new ExecutionProgress
      {
        EstimatedCompletionTime = estimatedCompletionTime,
        Context = "ProvisioningOperation",
        Code = code
      };

      if (percentageComplete.HasValue) { result.PercentageComplete = percentageComplete.Value; }

      return result;
    }
  }
}
