/*
 * A static Log entry point takes a message string; calling it has no effect.
 */
using System;


namespace UtilLib
{
	public class LogStream
	{
		public static void Log (String logMessage)
		{
		}
	}
}
