/*
 * Checks the model data's text descriptions, setup group ids, block lookup, the join of demands to
 * materials and the demand collection. Each test builds its objects by hand and compares the
 * results with literal text or with the objects it put in, so no data source or environment
 * setting is involved.
 */
using System;
using System.Collections;
using MideVio.Neo.ModelData;
using Xunit;

namespace MideVio.Neo.ModelData.Tests
{
	public class ModelDataTests
	{
		/// <summary>
		/// Expected text is joined with the platform's line break, so the comparisons match
		/// ToString on any system.
		/// </summary>
		private static readonly string NL = Environment.NewLine;

		/// <summary>
		/// Each demand gets the same customer, quantity and ship time; only material and order
		/// differ, which is all the join and collection tests look at.
		/// </summary>
		private static Demand NewDemand(string materialId, string orderId)
		{
			Demand demand = new Demand();
			demand.MaterialId = materialId; demand.OrderId = orderId; demand.CustomerId = "C1";
			demand.Quantity = 7; demand.ShipDate = new DateTime(2026, 3, 5, 14, 7, 0);
			return demand;
		}

		[Fact]
		public void TextDescriptions()
		{
			Material material = new Material();
			material.MaterialId = "M1"; material.CurrentStockQty = 10; material.MinLotSize = 5; material.PlanningType = PlanningType.PlanBased;
			material.MaxStockQty = 100; material.OrderQty = 20; material.SafetyStockQty = 2; material.MakeOrBuy = MakeOrBuyType.Buy;
			material.IsIntegerQuantity = true; material.PurchasingPreference = SupplierPreferenceType.Quota;
			ExpectedPurchase purchase = new ExpectedPurchase();
			purchase.SupplierId = "S1"; purchase.PurchaseOrderId = "P1"; purchase.ExpectedQuantity = 50; purchase.CustomerOrderId = "CO1";
			material.ExpectedPurchases = new ExpectedPurchase[] { purchase };
			SupplyDetail supplyDetail = new SupplyDetail();
			supplyDetail.SupplierId = "S1"; supplyDetail.Priority = PriorityType.High; supplyDetail.ProductionTime = 3;
			supplyDetail.LoadPeriod = new LoadPeriod();
			supplyDetail.LoadPeriod.Type = PeriodType.Weekly; supplyDetail.LoadPeriod.Periods = new int[] { 1, 3 };
			material.SupplyDetails = new SupplyDetail[] { supplyDetail };
			material.Demands.Add(NewDemand("M1", "O1"));

			// Unset fields appear with their defaults, e.g. ProductScrapRate:0 and MaxOrderQty:-1.
			// The periods 1 and 3 print as 1-3, and ExpDate is taken from the purchase itself, so
			// its format is not fixed here.
			Assert.Equal("MaterialId:M1, CurrentStockQty:10, MinLotSize5, PlanningType:PlanBased, MaxStockQty:100, OrderQty:20, SafetyStockQty:2, MakeOrBuy:Buy, ProductScrapRate:0, IsTraceable:False, IsIntegerQuantity:True, PurchasingPreference:Quota"
				+ NL + "<ExpectedPurchases>" + NL + "SupplierId:S1, PurchaseOrderId:P1, ExpQty:50, ExpDate:" + purchase.ExpectedDate + ", CustOrderId:CO1" + NL + "</ExpectedPurchases>"
				+ NL + "<SupplyDetails>" + NL + "SupplierId:S1, MinOrderQty:0, MaxOrderQty:-1, PackQty:0, Quota:0, Priority:High, PurchasingCost:0, ProductionTime:3, TimeScale:0, LoadPeriod:Type:Weekly, Periods: 1-3" + NL + "</SupplyDetails>"
				+ NL + "<Demands>" + NL + "MaterialId:M1, OrderId:O1, CustomerId:C1, Quantity:7, ShipDate:05-03-2026 14:07:00" + NL + "</Demands>",
				material.ToString());

			Workstation workstation = new Workstation();
			workstation.WorkstationId = "W1"; workstation.IsLimitedCapacity = true; workstation.TimeScale = 60;
			Machine machine = new Machine();
			machine.MachineId = "MC1"; machine.CurrentSetupGroupId = "SG1"; machine.CurrentResourceDetailIds = new string[] { "R1", "R2" };
			Capacity capacity = new Capacity();
			capacity.CapacityCount = 2;
			machine.Capacities = new Capacity[] { capacity };
			workstation.Machines = new Machine[] { machine };
			SetupGroupMatrixEntry entry = new SetupGroupMatrixEntry();
			entry.SetupGroupIdBefore = "SG1"; entry.SetupGroupIdAfter = "SG2"; entry.TransitionDuration = 15;
			workstation.SetupGroupMatrixEntries = new SetupGroupMatrixEntry[] { entry };
			WorkstationShift shift = new WorkstationShift();
			shift.ShiftId = "S1";
			workstation.ShiftCalendar = new Hashtable();
			workstation.ShiftCalendar["08:00"] = new WorkstationShift[] { shift };

			// Machine capacities are nested one tab deeper, and each shift calendar key prints as
			// ShiftStartTime followed by its shifts, with an unset Efficiency showing as 1.
			Assert.Equal("WorkstationID:W1, IsLimitedCapacity:True, TimeScale:60"
				+ NL + "<Machines>" + NL + "MachineID:MC1, CurrentSetupGroupId:SG1" + NL + "\t<Capacities>" + NL + "\tCapacityCount:2, SwitchTime:0" + NL + "\t</Capacities>" + NL + "CurrentResourceDetails: R1,R2" + NL + "</Machines>"
				+ NL + "<SGMatrixEntries>" + NL + "SetupGroupIdBefore:SG1, SetupGroupIdAfter:SG2, TransitionDuration:15" + NL + "</SGMatrixEntries>"
				+ NL + "<Shifts>" + NL + "ShiftStartTime:08:00" + NL + "\tShiftId:S1, Efficiency:1" + NL + "</Shifts>",
				workstation.ToString());

			// An empty load period still prints both labels, with nothing after Periods.
			Assert.Equal("Type:None, Periods: ", new LoadPeriod().ToString());
		}

		[Fact]
		public void BuildSetupGroupIdPrefixesAllButTheIdleGroup()
		{
			// The workstation id and # prefix any group but the idle one, which comes back
			// unchanged.
			Assert.Equal("WS1#SG2", Common.BuildSetupGroupId("WS1", "SG2", "IDLE"));
			Assert.Equal("IDLE", Common.BuildSetupGroupId("WS1", "IDLE", "IDLE"));
		}

		[Fact]
		public void FindElementFindsTheFirstOfANameAndRefusesTheRest()
		{
			// Two elements are named B; the one built with a procedure name comes first.
			DataBlockElement[] elements = new DataBlockElement[] { new DataBlockElement("A", 0, 10), new DataBlockElement("B", "ProcB"), new DataBlockElement("B", 10, 5) };

			// The lookup returns the first match, so the later B is never reached.
			Assert.Equal("ProcB", Common.FindElement(elements, "B").ProcedureName);
			Assert.Contains("'C'", Assert.Throws<ApplicationException>(() => Common.FindElement(elements, "C")).Message);
			// A null or empty element array fails with NullReferenceException rather than the
			// not-found message, while a null name is caught by the argument check that names
			// blockName.
			Assert.Throws<NullReferenceException>(() => Common.FindElement(null, "A"));
			Assert.Throws<NullReferenceException>(() => Common.FindElement(new DataBlockElement[0], "A"));
			Assert.Equal("blockName", Assert.Throws<ArgumentNullException>(() => Common.FindElement(elements, null)).ParamName);
		}

		[Fact]
		public void AddDemandsToMaterialsJoinsDemandsToTheirMaterials()
		{
			Material m1 = new Material(), m2 = new Material();
			m1.MaterialId = "M1"; m2.MaterialId = "M2";
			Hashtable materials = new Hashtable();
			materials[m1.MaterialId] = m1; materials[m2.MaterialId] = m2;
			Demand d1 = NewDemand("M1", "O1"), d2 = NewDemand("M2", "O2"), d3 = NewDemand("M9", "O3");

			// A null demand array or a null material table is ignored without throwing and changes
			// nothing.
			DataProcessor.AddDemandsToMaterials(null, materials);
			DataProcessor.AddDemandsToMaterials(new Demand[] { d1 }, null);
			Assert.Empty(m1.Demands);

			// Each demand lands in the Demands of the material with its MaterialId; d3 names M9,
			// which is absent, so it is dropped without error.
			DataProcessor.AddDemandsToMaterials(new Demand[] { d1, d2, d3 }, materials);
			Assert.Same(d1, Assert.Single(m1.Demands));
			Assert.Same(d2, Assert.Single(m2.Demands));
		}

		[Fact]
		public void DemandCollectionAddsFindsAndRemoves()
		{
			DemandCollection demands = new DemandCollection();
			Demand d1 = NewDemand("M1", "O1"), d2 = NewDemand("M1", "O2");

			// Add returns the index the item gets: 0 for the first, 1 for the second.
			Assert.Equal(0, demands.Add(d1));
			Assert.Equal(1, demands.Add(d2));
			Assert.Same(d2, demands[1]);
			demands.Remove(d1);
			Assert.False(demands.Contains(d1));
			Assert.True(demands.Contains(d2));
			// Removing an item that is no longer present throws ArgumentException instead of being
			// ignored.
			Assert.Throws<ArgumentException>(() => demands.Remove(d1));
		}
	}
}
