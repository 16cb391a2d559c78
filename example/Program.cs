using System;
using System.Collections;
using MideVio.Neo.ModelData;

namespace MideVio.Neo.ModelData.Example
{
	/// <summary>
	/// Joins demands to their materials, prints them, and shows which data source the factories load
	/// for the setting in PROCESSOR_DATA_SOURCE.
	/// </summary>
	public class Program
	{
		private static Demand NewDemand(string materialId, string orderId, double quantity)
		{
			Demand demand = new Demand();
			demand.MaterialId = materialId; demand.OrderId = orderId; demand.CustomerId = "CUST1";
			demand.Quantity = quantity; demand.ShipDate = new DateTime(2026, 12, 20, 8, 0, 0);
			return demand;
		}

		public static void Main()
		{
			Hashtable materials = new Hashtable();
			foreach (string materialId in new string[] { "BOLT", "NUT" })
			{
				Material material = new Material();
				material.MaterialId = materialId;
				materials[materialId] = material;
			}
			// The demand for WASHER is skipped: that material is not in the table.
			Demand[] demands = new Demand[] { NewDemand("BOLT", "ORD1", 100), NewDemand("NUT", "ORD2", 250), NewDemand("WASHER", "ORD3", 40) };
			DataProcessor.AddDemandsToMaterials(demands, materials);

			Console.WriteLine(materials["BOLT"]);
			Console.WriteLine(materials["NUT"]);
			Console.WriteLine("Setup group id: " + Common.BuildSetupGroupId("WS1", "SG2", "IDLE"));

			try
			{
				Console.WriteLine("Builder: " + ModelDataBuilderFactory.CreateModelDataBuilder().GetType().FullName);
				Console.WriteLine("Writer: " + PlanDataWriterFactory.CreatePlanDataWriter().GetType().FullName);
			}
			catch (ApplicationException exception)
			{
				Console.WriteLine(exception.Message);
			}
		}
	}
}
