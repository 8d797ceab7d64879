using System;

/// <summary>
/// Report the status.
/// </summary>
public class ReportProcessStatusEventArgs : EventArgs
{
    /// <summary>
    /// Get or set the percent of completion, integral number.
    /// </summary>
    public int Percent { get; set; }
}

/// <summary>Receives the progress of an installation step.</summary>
public delegate void ReportProcessStatusHandler(object sender, ReportProcessStatusEventArgs e);
