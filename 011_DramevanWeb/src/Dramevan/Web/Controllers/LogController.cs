/*
 * Serves log files from SiteConfiguration.LogFilePath, either as a plain-text download or rendered
 * to HTML. Every requested name passes through MakeAndCheckFileName, which accepts only the .dialg
 * extension and keeps only the final file name. Show has a native library, loaded for the call
 * only, convert the log into a temporary HTML file, and returns its text. The HTML file is deleted
 * whether conversion succeeds or fails.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Web.Mvc;
using Dramevan.Shared;
using Dramevan.Web.Helpers;

namespace Dramevan.Web.Controllers
{
  public class LogController : Controller
  {
    /// <summary>
    /// Accepts only the .dialg extension, compared ignoring case, and drops every directory part:
    /// "../x/a.DIALG" becomes LogFilePath combined with "a.DIALG"; "a.txt" throws.
    /// </summary>
    public static string MakeAndCheckFileName(string file)
    {
      // To avoid possible arguments like ../SomeWeirdPlace/Hackersecret.exe, i.e. directory navigation and other weird file names,
      // we use Path.GetFileName to get the last filename in the path, and we tune to logfiles, so we only accept those.
      if (Path.GetExtension(file).Equals(".dialg", StringComparison.InvariantCultureIgnoreCase))
      {
        return Path.Combine(SiteConfiguration.LogFilePath, Path.GetFileName(file));
      }
      else
      {
        throw new ApplicationException(String.Format(AppResources.LogController_IllegalFileNameErrorMessage, file));
      }
    }

    public FileResult Download(string file)
    {
      return File(MakeAndCheckFileName(file), "text/plain", Path.GetFileName(file));
    }

    public ActionResult Show(string file)
    {
      // A GUID name gives each request its own temporary HTML file in the log directory, so
      // concurrent views do not overwrite each other.
      string htmlFilename = Path.Combine(SiteConfiguration.LogFilePath, Guid.NewGuid().ToString() + ".html");

      try
      {
        string diagasf = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin"), "diagasf.32.dll");

        var fileName = MakeAndCheckFileName(file);

        ReadLogfile(diagasf, fileName, htmlFilename);

        // Read the file back into a control
        byte[] fileContent = System.IO.File.ReadAllBytes(htmlFilename);

        // The native converter's output is decoded as UTF-16 (Encoding.Unicode).
        return Content(Encoding.Unicode.GetString(fileContent), "text/html");
      }
      catch (Exception exc)
      {
        LoggerManager.LogException(exc);
        // On failure the error text is returned as HTML content instead of throwing, so the caller
        // still gets a page.
        return Content(String.Format(AppResources.Log_ShowErrorMessage, 
          Path.GetFileName(file), exc.Message), "text/html");
      }
      finally
      {
        // Runs on success and failure alike, so no temporary HTML file is left behind.
        if (System.IO.File.Exists(htmlFilename)) System.IO.File.Delete(htmlFilename);
      }
    }

    /// <summary>
    /// Loads the DLL for this one call, resolves the exported "Read_Logfile", calls it through a
    /// stdcall delegate with Unicode strings, and frees the library in finally. Errors are logged
    /// and rethrown to Show.
    /// </summary>
    private void ReadLogfile(string diagasfDll, string logFilepath, string htmlFilepath)
    {
      IntPtr libHandle = IntPtr.Zero;
      
      try
      {
        libHandle = NativeMethods.LoadLibrary(diagasfDll);
        if (libHandle == IntPtr.Zero) throw new ApplicationException(String.Format(AppResources.LogController_UnableToLoadErrorMessage, diagasfDll));
 
        IntPtr init = NativeMethods.GetProcAddress(libHandle, "Read_Logfile");
        if (init == IntPtr.Zero) throw new ApplicationException(AppResources.LogController_UnableToFindErrorMessage);

        var func = (Read_Logfile)
                            Marshal.GetDelegateForFunctionPointer(init, typeof(Read_Logfile));
        
        // Call it
        func.Invoke(logFilepath, htmlFilepath);
      }
      catch (Exception exc)
      {
        LoggerManager.LogException(exc);
        throw;
      }
      finally
      {
        // Free the library:
        if (libHandle != IntPtr.Zero) NativeMethods.FreeLibrary(libHandle);
      }
    }

    static class NativeMethods
    {
      [DllImport("kernel32.dll")]
      public static extern IntPtr LoadLibrary(string dllToLoad);

      [DllImport("kernel32.dll")]
      public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

      [DllImport("kernel32.dll")]
      public static extern bool FreeLibrary(IntPtr hModule);
    }

    /// <summary>
    /// Must match the native export: stdcall, with both paths marshalled as Unicode strings.
    /// </summary>
    [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
    delegate IntPtr Read_Logfile(string input, string output);
  }
}
