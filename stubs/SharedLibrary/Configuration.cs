// Stand-in for the program's shared library (MideVio.Neo.SharedLibrary), which can't be had:
// the processor settings that the factories read, and the types that the model data only holds.
using System;

namespace MideVio.Neo.SharedLibrary
{
	public enum DataSourceType
	{
		None,
		XmlFile,
		SqlDatabase
	}

	public class ProcessorConfiguration
	{
		public DataSourceType DataSource;
	}

	public class ProcessorConfigurationView
	{
		/// <summary>
		/// Reads the data source from the environment variable PROCESSOR_DATA_SOURCE, a
		/// DataSourceType name. Unset or not a name, it is None.
		/// </summary>
		public static ProcessorConfiguration GetProcessorSettings()
		{
			ProcessorConfiguration processorConfiguration = new ProcessorConfiguration();
			Enum.TryParse(Environment.GetEnvironmentVariable("PROCESSOR_DATA_SOURCE"), out processorConfiguration.DataSource);
			return processorConfiguration;
		}
	}

	/// <summary>
	/// Held by the model, the builder and the writer; no member of it is used.
	/// </summary>
	public class InstanceContextInfo
	{
	}
}

namespace MideVio.Neo.SharedLibrary.Configuration
{
	/// <summary>
	/// Held by Model.CplexParameters; no member of it is used.
	/// </summary>
	public class CplexData
	{
	}
}
