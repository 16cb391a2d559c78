/*
 * Chooses an IPlanDataWriter implementation in the same way, loading the PlanDataWriter type from
 * the XML or SQL builder assembly named for the configured data source.
 */
using System;
using System.Reflection;
using MideVio.Neo.SharedLibrary;

namespace MideVio.Neo.ModelData
{
	/// <summary>
	/// Summary description for PlanDataWriterFactory.
	/// </summary>
	public class PlanDataWriterFactory
	{
		public static IPlanDataWriter CreatePlanDataWriter()
		{
			ProcessorConfiguration processorConfiguration = ProcessorConfigurationView.GetProcessorSettings();					
			DataSourceType dataSourceType = processorConfiguration.DataSource;

			if (dataSourceType == DataSourceType.XmlFile)
			{
				// The writers come from the same assemblies as the model data builders. An unknown
				// type name gives null rather than an exception, and any other data source type
				// throws ApplicationException.
				return (IPlanDataWriter) Assembly.Load("NeoModelDataBuilderXML").CreateInstance("MideVio.Neo.ModelDataBuilderXML.PlanDataWriter");
			}
			else if (dataSourceType == DataSourceType.SqlDatabase)
			{
				return (IPlanDataWriter) Assembly.Load("NeoModelDataBuilderSQL").CreateInstance("MideVio.Neo.ModelDataBuilderSQL.PlanDataWriter");
			}
			else
				throw new ApplicationException("unknown data source type");
			
		}
	}

	
}
