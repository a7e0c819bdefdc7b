/*
 * Wraps a card reader implementation that is loaded at run time from CPRCardReader.dll in the
 * application's bin folder. The first Import on an instance gets an inner reader from a shared
 * loader and forwards every Import to it. Dispose releases that inner reader.
 */
using System;
using System.Reflection;
using System.IO;

namespace Dramevan.CPRCardData
{
	public class CPRCardReader : ICPRCardReader
	{
		/// <summary>
		/// Static, so the assembly load and the PATH change happen once per process and are shared
		/// by all instances.
		/// </summary>
		private static readonly ReaderAssambly readerAssambly = new ReaderAssambly();

		private ICPRCardReader _cprCardReader;

		public CPRCardReader()
		{
		}

		private class ReaderAssambly
		{
			private Assembly assambly;
			public ReaderAssambly()
			{
			}

			public ICPRCardReader CreateInstance()
			{
				if (assambly == null)
				{
					String binPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin");
					String driversPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CPRCardReaderDlls");
					String oldPath = Environment.GetEnvironmentVariable("PATH");
					// Prepends the drivers folder to this process's PATH before loading, so
					// libraries the loaded assembly depends on can be found there.
					Environment.SetEnvironmentVariable("PATH", driversPath+Path.PathSeparator+oldPath, EnvironmentVariableTarget.Process);
					assambly = Assembly.LoadFile(Path.Combine(binPath, "CPRCardReader.dll"));
				}
				// Only the assembly is cached; each call creates a new reader object.
				return (ICPRCardReader) assambly.CreateInstance("CPRCardReader.CPRCardReader");
			}
		}

		public CardData Import()
		{
			if (_cprCardReader == null)
			{
				_cprCardReader = readerAssambly.CreateInstance();
			}
			return _cprCardReader.Import();
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && _cprCardReader != null)
			{
				_cprCardReader.Dispose();
				// Cleared so that a later Import creates a fresh inner reader.
				_cprCardReader = null;
			}
		}
		public void Dispose()
		{
			Dispose(true);
		}


	}
}
