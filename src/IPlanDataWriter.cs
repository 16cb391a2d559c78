/*
 * Contract for a plan output sink. The result arrays are supplied through write-only properties,
 * and Write takes one untyped parameter. Status and StatusDescription are read-only.
 */
using System;
using MideVio.Neo.SharedLibrary;

namespace MideVio.Neo.ModelData
{

	public interface IPlanDataWriter
	{		
		#region Methods

		void Write(Object parameter);
		
		#endregion Methods

		#region Properties
		
		Schedule[] ScheduleData
		{
			set;
		}
		
		MaterialRequirement[] MaterialRequirementData
		{
			set;
		}
		PlanAlert[] PlanAlertData
		{
			set;
		}
		StockForecast[] StockForecastData
		{
			set;
		}
		PlanPerformance[] PlanPerformanceData
		{
			set;
		}
		DemandShipment[] DemandShipmentData
		{
			set;
		}
		DataIntegrityAlert[] DataIntegrityAlertData
		{
			set;
		}
		InstanceContextInfo ProcessorContextInfo
		{
			get;
			set;
		}
		String SourceName
		{
			get;
			set;
		}

		/// <summary>
		/// Reports Success, DataError or OtherError.
		/// </summary>
		ProcessCompletionType Status
		{			
			get;
		}

		String StatusDescription
		{
			get;
		}
		#endregion Properties

	}
}
