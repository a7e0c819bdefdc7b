/*
 * Queries, installs and starts the "Bonjour Service" Windows service. getStatus maps the
 * ServiceController status onto ServiceStatus_t, installService runs mdnsresponder.exe -install
 * from servicePath, and startService runs sc.exe start and turns a failing exit code into message
 * text. servicePath is static state shared by every caller.
 */
using System;  
using System.Diagnostics;  
using System.Security.Principal;  
using System.ServiceProcess;

namespace MDNSServices
{
	public static class HandleService
	{
		private const string m_DefaultServicePath = @".\";
		/// <summary>
		/// The path is joined to the executable name with no separator, so it must end with one;
		/// the default ".\" gives ".\mdnsresponder.exe".
		/// </summary>
		private static string m_ServicePath = m_DefaultServicePath;
		
		/// <summary>  
		///  Get or Set the service executable path  
		/// </summary>  
		public static string servicePath
		{  
			get  
			{  
				return m_ServicePath;  
			}  
			set  
			{  
				m_ServicePath = value;  
			}
		}
		
		public enum ServiceStatus_t
		{
			ContinuePending = 0,
			Paused,
			PausePending,
			Running,
			StartPending,
			Stopped,
			StopPending,
			NotInstalled
		}
		
		public static ServiceStatus_t getStatus
		{
			get
			{
				// On Unix this returns Running without querying any service.
				if (Environment.OSVersion.Platform == PlatformID.Unix)
					return ServiceStatus_t.Running; // no Windows service here: the mDNS daemon stand-in runs in-process
				ServiceController sc = new ServiceController();
				
				sc.ServiceName = "Bonjour Service";
				
				// Reading Status throws when no service of that name exists, and the catch maps
				// any exception to NotInstalled.
				try 
				{  
					switch (sc.Status)
					{
						case ServiceControllerStatus.ContinuePending:
							return ServiceStatus_t.ContinuePending;
						
						case ServiceControllerStatus.Paused:
							return ServiceStatus_t.Paused;
						
						case ServiceControllerStatus.PausePending:
							return ServiceStatus_t.PausePending;
						
						case ServiceControllerStatus.Running:
							return ServiceStatus_t.Running;
						
						case  ServiceControllerStatus.StartPending:
							return ServiceStatus_t.StartPending;
						
						case ServiceControllerStatus.Stopped:
							return ServiceStatus_t.Stopped;
						
						case ServiceControllerStatus.StopPending:
							return ServiceStatus_t.StopPending;
						
						default:
							break;
					}
				}
				catch 
				{
					return ServiceStatus_t.NotInstalled;
				}
				// Reached only for a status value not covered by the switch.
				return ServiceStatus_t.NotInstalled;
			}
		}
		
		public static bool installService()
		{
			Process p = new Process();
			
  			// WaitForExit below blocks with no timeout until the installer ends, and only exit
  			// code 0 counts as success.
  			p.StartInfo.UseShellExecute = true;
  			p.StartInfo.FileName = servicePath + "mdnsresponder.exe";
  			p.StartInfo.Arguments = "-install";
  			p.StartInfo.CreateNoWindow = false;
			p.Start();  
  			p.WaitForExit();
  			
  			if (p.ExitCode == 0)
  			{	
  				return true;
  			}
  			
  			return false;
		}
		
		/// <summary>
		/// Returns null when sc.exe exits with 0, otherwise the help text for its exit code or an
		/// exception message; callers test for null.
		/// </summary>
		public static string startService()
		{
			Process sci = new Process();
            string reason = null;
			
			try
			{
    			bool IsAdmin = (new WindowsPrincipal(WindowsIdentity.GetCurrent())).IsInRole (WindowsBuiltInRole.Administrator);
			
                sci.StartInfo.FileName = @"sc.exe";
    				
    			sci.StartInfo.Arguments = @"start ""Bonjour Service""";
    
    		  	// start using Administrator privilege, i.e. runas in windows vista and later.
                if (System.Environment.OSVersion.Version.Major >= 6 || !IsAdmin)
    			{
					sci.StartInfo.Verb = "runas";
				}
    
                sci.Start();
                sci.WaitForExit(10000); // wait for only 10 seconds
    
    			if (sci.ExitCode != 0)
				{
    				// error codes https://technet.microsoft.com/en-US/library/cc978025.aspx#ec
					// e.g. 1060 doesn't exist, 1056 does exist
					Process scx = new Process() {StartInfo = {FileName = @"net"}};
                    scx.StartInfo.Arguments = "helpmsg " + sci.ExitCode;
                    scx.StartInfo.UseShellExecute = false;
                    scx.StartInfo.RedirectStandardOutput = true;
                    scx.Start();
					reason = scx.StandardOutput.ReadToEnd();
					reason = reason.Trim();
    				scx.WaitForExit();
    				scx.Close();
				}

			}
			catch (Exception e)
			{
				// Any failure on the way, such as a failing Start, is returned as the reason
				// rather than thrown.
				reason = e.Message.ToString();
			}
			finally
			{
				// Releases the sc.exe process handle on every path.
				sci.Close();
			}
			return reason;
		}
	}
}
