/*
 * Chooses an IModelDataBuilder implementation from the data source setting in the processor
 * configuration, loading the XML or SQL builder assembly by name at run time.
 */
using System;
using System.Reflection;
using MideVio.Neo.SharedLibrary;

namespace MideVio.Neo.ModelData
{
	/// <summary>
	/// Summary description for ModelDataBuilderFactory.
	/// </summary>
	public class ModelDataBuilderFactory
	{
		public static IModelDataBuilder CreateModelDataBuilder()
		{
			ProcessorConfiguration processorConfiguration = ProcessorConfigurationView.GetProcessorSettings();
			
			DataSourceType dataSourceType = processorConfiguration.DataSource;
				
			if (dataSourceType == DataSourceType.XmlFile)
			{
				// Assembly.Load throws if the assembly cannot be found, while CreateInstance
				// returns null for an unknown type name, so the result may be null.
				return (IModelDataBuilder) Assembly.Load("NeoModelDataBuilderXML").CreateInstance("MideVio.Neo.ModelDataBuilderXML.ModelDataBuilder");
			}
			else if (dataSourceType == DataSourceType.SqlDatabase)
			{
				return (IModelDataBuilder) Assembly.Load("NeoModelDataBuilderSQL").CreateInstance("MideVio.Neo.ModelDataBuilderSQL.ModelDataBuilder");
			}
			else
				throw new ApplicationException("Unknown data source type!");
		}
	}
}
