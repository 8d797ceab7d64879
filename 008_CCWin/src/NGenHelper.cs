using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;

/// <summary>
/// Call NET framework's ngen install, uninstall method.
/// </summary>
internal class NGenHelper
{
    /// <summary>
    /// Indicate the dot NET installation type.
    /// </summary>
    private enum InstallType
    {
        Uninstall = -1, Install = 1

    }
    /// <summary>
    /// Create a new install delegate with given assemblies file name.
    /// </summary>
    private Action<InstallType, string[]> InstallHandler;
    /// <summary>
    /// Create a new NGen object.
    /// </summary>
    /// <param name="basePath">the base path of assemblies.</param>
    public NGenHelper(string basePath) : this()
    {
        BasePath = basePath;
    }
    /// <summary>
    /// Create a new NGen instance.
    /// </summary>
    private NGenHelper()
    {
        // The public constructor chains here, so InstallHandler is always set for any instance
        // built from outside.
        InstallHandler = NGenInstaller;
    }
    /// <summary>
    /// An event handler to report the dot net installation process.
    /// </summary>
    public event ReportProcessStatusHandler ReportProcessStatus;
    /// <summary>
    /// An event triggered when the operation is completed.
    /// </summary>
    public event EventHandler Completed;
    /// <summary>
    /// Get or set the base path of assemblies.
    /// </summary>
    public string BasePath { get; set; }
    /// <summary>
    /// Get the percent of completion.
    /// </summary>
    public int Percent { get; set; }
    /// <summary>
    /// Get a value indicated the operation is completed or not.
    /// </summary>
    public bool IsCompleted { get; set; }
    /// <summary>
    /// Report the process status.
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnReportProcessStatus(ReportProcessStatusEventArgs e)
    {
        ReportProcessStatus?.Invoke(this, e);
    }
    /// <summary>
    /// Operation is completed, raise the Completed event.
    /// </summary>
    /// <param name="e">could be null.</param>
    protected virtual void OnCompleted(EventArgs e)
    {
        Completed?.Invoke(this, e);
    }
    /// <summary>
    /// Install the specified assemblies asynchronously.
    /// </summary>
    /// <param name="args">assemblies file name.</param>
    /// <returns></returns>
    public IAsyncResult BeginInstall(params string[] args)
    {
        // The delegate runs NGenInstaller on a thread-pool thread, so ReportProcessStatus and
        // Completed fire off the UI thread and handlers must marshal to any form they touch.
        return InstallHandler.BeginInvoke(InstallType.Install, args, InstallCallback, null);
    }
    /// <summary>
    /// Uninstall the specified assemblies asynchronously.
    /// </summary>
    /// <param name="args">assemblies file name.</param>
    /// <returns></returns>
    public IAsyncResult BeginUninstall(params string[] args)
    {
        return InstallHandler.BeginInvoke(InstallType.Uninstall, args, InstallCallback, null);
    }
    /// <summary>
    /// Install the specified assemblies synchronously.
    /// </summary>
    /// <param name="args"></param>
    public void Install(params string[] args)
    {
        // Runs on the caller's thread and blocks until every assembly has been processed.
        InstallHandler?.Invoke(InstallType.Install, args);
    }
    /// <summary>
    /// Uninstall the spcified assemblies synchronously.
    /// </summary>
    /// <param name="args"></param>
    public void Uninstall(params string[] args)
    {
        InstallHandler?.Invoke(InstallType.Uninstall, args);
    }
    /// <summary>
    /// Trigger when the process is completed to clean resources.
    /// </summary>
    /// <param name="ar"></param>
    private void InstallCallback(IAsyncResult ar)
    {
        // EndInvoke rethrows any exception from NGenInstaller on this callback thread, where it is
        // caught and Completed is raised. Closing the wait handle releases it once the call has ended.
        AsyncResult res = (AsyncResult)ar;
        Action<InstallType, string[]> d = (Action<InstallType, string[]>)res.AsyncDelegate;
        try
        {
            d.EndInvoke(ar);
        }
        catch (Exception)
        {
            OnCompleted(null);
        }
        finally
        {
            res.AsyncWaitHandle.Close();
        }
    }
    /// <summary>
    /// Install or uninstall the NET-framework classes by ngen.
    /// </summary>
    /// <param name="option"></param>
    private void NGenInstaller(InstallType option, params string[] args)
    {
        // Checked before ngen.exe is located. Through BeginInstall or BeginUninstall this
        // exception only surfaces at EndInvoke in InstallCallback.
        if (string.IsNullOrEmpty(BasePath))
        {
            throw new ArgumentNullException("BasePath can't be empty.");
        }
        string ngenDir = RuntimeEnvironment.GetRuntimeDirectory();
        string path = Path.Combine(ngenDir, "ngen.exe");
        int currentPercent = 0; int count = 0; int total = args.Length;
        IsCompleted = false; Percent = 0;
        if (!File.Exists(path))
        {
            throw new FileNotFoundException("Ngen.exe couldn't be found in: " + ngenDir + ", please make sure the file exists.");
        }
        foreach (string arg in args)
        {
            string dllPath = Path.Combine(BasePath, arg);
            // "install /queue" leaves compilation to the native image service, so reaching 100
            // percent means the assemblies are queued, not compiled. Uninstall takes effect at
            // once. The path is quoted so folders with spaces stay one argument.
            string prm = (option == InstallType.Install ? "install /queue" : "uninstall") + " \"" + dllPath + "\"";
            ProcessStartInfo psi = new ProcessStartInfo(path, prm)
            {
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                RedirectStandardError = true,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
                WorkingDirectory = ngenDir
            };
            // One ngen run at a time, waiting for each before the percent advances.
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Close();
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                p.WaitForExit();
            }
            count++;
            // Multiplying before dividing keeps integer precision. With 3 assemblies this reports
            // 33, 66, then 100. With an empty list the loop never runs, so nothing divides by
            // zero, and Completed is still raised.
            currentPercent = 100 * count / total;
            Percent = currentPercent;
            OnReportProcessStatus(new ReportProcessStatusEventArgs()
            {
                Percent = currentPercent
            });
        }
        IsCompleted = true;
        // Handlers receive null instead of EventArgs.Empty and must not dereference it.
        OnCompleted(null);
    }
}
