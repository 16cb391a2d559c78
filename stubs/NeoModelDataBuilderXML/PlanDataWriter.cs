// Stand-in for the program's plan writers in NeoModelDataBuilderXML and, built with SQL defined,
// NeoModelDataBuilderSQL. It writes no data file or database: it keeps what is set and reports
// success, so that PlanDataWriterFactory can load it.
using System;
using MideVio.Neo.ModelData;
using MideVio.Neo.SharedLibrary;

#if SQL
namespace MideVio.Neo.ModelDataBuilderSQL
#else
namespace MideVio.Neo.ModelDataBuilderXML
#endif
{
	public class PlanDataWriter : IPlanDataWriter
	{
		public Schedule[] ScheduleData { get; set; }
		public MaterialRequirement[] MaterialRequirementData { get; set; }
		public PlanAlert[] PlanAlertData { get; set; }
		public StockForecast[] StockForecastData { get; set; }
		public PlanPerformance[] PlanPerformanceData { get; set; }
		public DemandShipment[] DemandShipmentData { get; set; }
		public DataIntegrityAlert[] DataIntegrityAlertData { get; set; }
		public InstanceContextInfo ProcessorContextInfo { get; set; }
		public String SourceName { get; set; }
		public ProcessCompletionType Status { get; private set; }
		public String StatusDescription { get; private set; }

		public void Write(Object parameter) { Status = ProcessCompletionType.Success; }
	}
}
