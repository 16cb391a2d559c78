/*
 * Defines the data classes and enums that carry a production planning model: the inputs a builder
 * creates and the results a writer receives. The inputs are customers, demands, materials,
 * operations, routes, workstations, suppliers, resources and calendars. The results are schedules,
 * requirements, alerts, forecasts and performance. An IModelDataBuilder returns an untyped object
 * for each named data block from GetData and turns it into these types through its Create methods;
 * CreateMaterials also takes the supplier table, so suppliers have to be created first.
 * DataBlockElement and FindElement locate a block by name, and BuildSetupGroupId makes setup group
 * ids specific to a workstation. Most ToString overrides build debug text, with tag-style markers
 * around nested arrays.
 */
using System;
using System.Collections;
using MideVio.Neo.SharedLibrary;

namespace MideVio.Neo.ModelData
{
    #region Public Structures
    /// <summary>
    /// Describes where one named data block lives: either a start offset and length, or the name of
    /// a procedure, with the unused half left at null or zero. Because this is a struct,
    /// FindElement hands back a copy, so changing the result leaves the array entry as it was.
    /// </summary>
    public struct DataBlockElement
    {
        public DataBlockElement(string blockName, int startPosition, int length)
        {
            this.BlockName = blockName; this.StartPosition = startPosition; this.Length = length;
            // A struct constructor must assign every field before it returns, so ProcedureName is
            // set to null here even though this form does not use it.
            this.ProcedureName = null;
        }
        public DataBlockElement(string blockName, string procedureName)
        {
            // The procedure form sets StartPosition and Length to 0, so a zero length alone does
            // not tell the two forms apart; a non-null ProcedureName does, if a non-null name was
            // passed.
            this.BlockName = blockName; this.StartPosition = 0; this.Length = 0;
            this.ProcedureName = procedureName;
        }
        public string BlockName;
        /// <summary>
        /// Declared long although both constructors take an int, so an offset above int.MaxValue
        /// can only be set by assigning the field directly.
        /// </summary>
        public long StartPosition;
        public int Length;
        public string ProcedureName;
    }
    #endregion

    #region Public Classes
    public class Common
    {
        /// <summary>
        /// The header and footer share the same signature text.
        /// </summary>
        public const string HEADER_SIGNATURE = "NEOSIGN";
        public const string FOOTER_SIGNATURE = "NEOSIGN";
        public const int VERSION_LENGTH = 2;
        public const int NEWLINE_LENGTH = 2;
        public const int FOOTER_SIZE_LENGTH = 4;
        /// <summary>
        /// A code page name in the form Encoding.GetEncoding accepts; only the name is held here.
        /// </summary>
        public const string XML_FILE_ENCODING_NAME = "windows-1254";
        public const string OUTPUT_FILE_EXTENSION = ".K2N";

        /// <summary>
        /// Separator that BuildSetupGroupId places between the workstation id and the setup group
        /// id.
        /// </summary>
        public const char WORKSTATION_SETUPGROUPID_DELIMITER = '#';
        /// <summary>
        /// Prefixes the workstation id and the delimiter to a setup group id, except for the idle
        /// setup group, which comes back unchanged and so stays shared by every workstation.
        /// Example: ("WS1", "SG2", "IDLE") gives "WS1#SG2", while ("WS1", "IDLE", "IDLE") gives
        /// "IDLE".
        /// </summary>
        public static string BuildSetupGroupId(string workstationId, string setupGroupId, string idleSetupGroupId)
        {
            // string.Equals here is ordinal and case-sensitive, so "idle" does not match "IDLE". A
            // null setupGroupId throws NullReferenceException, while a null idleSetupGroupId only
            // makes the test false.
            if (setupGroupId.Equals(idleSetupGroupId)) //if setupGroup is the Idle SetupGroup, then no need to modify it.
                return setupGroupId;

            // string.Format writes a null workstationId as empty text, so the result would then
            // start with the delimiter, as in "#SG2".
            return string.Format("{0}{1}{2}", workstationId, Common.WORKSTATION_SETUPGROUPID_DELIMITER.ToString(), setupGroupId);
        }

        /// <summary>
        /// Search an element from the dataBlockElements
        /// </summary>
        /// <param name="dataBlockElements">The dataBlockElements in which the element with the name of blockName will be searched</param>
        /// <param name="blockName">The name of the blockElement to be searched</param>
        public static DataBlockElement FindElement(DataBlockElement[] dataBlockElements, string blockName)
        {
            // blockName is handed to the shared parameter check before the array is looked at.
            MideVio.Neo.SharedLibrary.Common.IsMethodParameterNull("ModelDataBuilder.FindElement()", "blockName", blockName);

            // A null or empty array is reported by an explicitly thrown NullReferenceException
            // carrying a resource message, so callers that catch ArgumentException will not see
            // it.
            if (dataBlockElements == null || dataBlockElements.Length == 0)
                throw new NullReferenceException(StringResources.NeoModelDataBuilderXML_ModelDataBuilder_DataBlockElementsNotInitialized);

            // Linear scan in array order; when block names repeat, only the first match is ever
            // returned.
            foreach (DataBlockElement element in dataBlockElements)
            {
                // Ordinal, case-sensitive comparison. An element whose BlockName is null throws
                // NullReferenceException here, but only if the scan reaches it before a match.
                if (element.BlockName.Equals(blockName))
                    return element;
            }

            // Reaching this point means no element matched. That is reported as an
            // ApplicationException naming the block, rather than by returning a default struct.
            throw new ApplicationException(StringResources.NeoModelDataBuilderXML_ModelDataBuilder_DataBlockElementNotFound(blockName));
        }
    }
    /// <summary>
    /// One customer's fulfillment rule, priority and traceability flag; ToString lists all four
    /// fields on one line.
    /// </summary>
    public class Customer
    {
        public string CustomerId;
        public OrderFulfillmentRuleType OrderFulfillmentRule;
        public PriorityType Priority;
        public bool IsTraceableOrders;

        public override string ToString()
        {
            return string.Format("CustomerID:{0}, OrderFulfillmentRule:{1}, Priority:{2}, IsTraceableOrders:{3}", CustomerId, OrderFulfillmentRule, Priority, this.IsTraceableOrders);
        }
    }
    /// <summary>
    /// A data check finding: a message code and text, the kind and id of the source it concerns,
    /// and its severity.
    /// </summary>
    public class DataIntegrityAlert
    {
        public int MessageCode;
        public string Message;
        public DataIntegrityAlertSourceType SourceType;
        public string SourceId;
        public AlertSeverityType Severity;
    }
    /// <summary>
    /// One order line for a material, due on ShipDate. RequirementType is IndependentRequirement,
    /// the enum's zero member, when a builder leaves it unset.
    /// </summary>
    public class Demand
    {
        public String OrderId;
        public String CustomerId;
        public String MaterialId;
        public DateTime ShipDate;
        public double Quantity;
        public DemandRequirementType RequirementType;
        public string HigherLevelMaterialId;

        public override string ToString()
        {
            // ShipDate is written in a fixed day-month-year, 24-hour pattern, while Quantity uses
            // the current culture's number format; RequirementType and HigherLevelMaterialId are
            // left out.
            return string.Format("MaterialId:{0}, OrderId:{1}, CustomerId:{2}, Quantity:{3}, ShipDate:{4}", MaterialId, OrderId, CustomerId, Quantity, ShipDate.ToString("dd-MM-yyyy HH:mm:ss"));
        }
    }
    /// <summary>
    /// Typed list of Demand over CollectionBase: each member forwards to the inner List, and the
    /// indexer casts on read. Demand does not override Equals, so IndexOf, Remove and Contains
    /// match by reference, and a separate Demand with identical fields is not found.
    /// </summary>
    public class DemandCollection : System.Collections.CollectionBase
    {
        public Demand this[int index] { get { return (Demand)List[index]; } set { List[index] = value; } }

        /// <summary>
        /// Returns the zero-based index at which the demand was stored, which equals the count
        /// before the call.
        /// </summary>
        public int Add(Demand demand) { return List.Add(demand); }

        public int IndexOf(Demand demand) { return List.IndexOf(demand); }

        public void Insert(int index, Demand demand) { List.Insert(index, demand); }

        public void Remove(Demand demand) { List.Remove(demand); }

        public bool Contains(Demand demand) { return List.Contains(demand); }
    }
    /// <summary>
    /// A shipped quantity of a material against one customer order, with its shipment date.
    /// </summary>
    public class DemandShipment
    {
        public string MaterialId;
        public string CustomerId;
        public string CustomerOrderId;
        public double Quantity;
        public DateTime ShipmentDate;
    }
    /// <summary>
    /// A purchase expected from a supplier, optionally tied to a customer order.
    /// </summary>
    public class ExpectedPurchase
    {
        public String PurchaseOrderId;
        public DateTime ExpectedDate;
        public double ExpectedQuantity;
        public String CustomerOrderId;
        public String SupplierId;
        public String CustomerId;

        public override string ToString()
        {
            // ToString leaves out CustomerId and writes ExpectedDate in the current culture's
            // default format.
            return string.Format("SupplierId:{0}, PurchaseOrderId:{1}, ExpQty:{2}, ExpDate:{3}, CustOrderId:{4}", this.SupplierId, this.PurchaseOrderId, this.ExpectedQuantity, this.ExpectedDate, this.CustomerOrderId);
        }
    }
    /// <summary>
    /// A period type with a list of period numbers. ToString joins the numbers with '-', so Monthly
    /// with {1, 15} gives "Type:Monthly, Periods: 1-15".
    /// </summary>
    public class LoadPeriod
    {
        public PeriodType Type;
        public int[] Periods;

        public override string ToString()
        {
            System.Text.StringBuilder returnValue = new System.Text.StringBuilder();
            returnValue.Append(string.Format("Type:{0}, Periods: ", this.Type));
            // This guard keeps the removal below from running on an empty list, where it would cut
            // the space after "Periods:" instead of a dash. A null or empty list therefore ends
            // the text with "Periods: ".
            if (this.Periods != null && this.Periods.Length > 0)
            {
                for (int i = 0; i < this.Periods.Length; i++) returnValue.Append(this.Periods[i].ToString() + "-");
                // Drops the dash appended after the last number.
                returnValue.Remove(returnValue.Length - 1, 1);
            }
            return returnValue.ToString();
        }
    }
    public class LocationLink
    {
        public string SourceLocationId;
        public string DestinationLocationId;
        public LocationLinkType LinkType;
        public string MaterialId; //This is set to null if materialId is not specified. This is to be checked where necessary.
        public int TransportationTime;

        public override string ToString()
        {
            return string.Format("SourceLocId:{0}, DestLocId:{1}, LinkType:{2}, MaterialId:{3}, TransportTime:{4}", SourceLocationId, DestinationLocationId, LinkType.ToString(), MaterialId, TransportationTime);
        }
    }
    /// <summary>
    /// A machine with its last setup group, its capacity entries and its current resource detail
    /// ids.
    /// </summary>
    public class Machine
    {
        public string MachineId;
        public string CurrentSetupGroupId; //Modified field. The last setupGroup performed by machine. It will be obtained from database and used in the model where appropriate.
        public Capacity[] Capacities;
        public string[] CurrentResourceDetailIds;

        public override string ToString()
        {
            System.Text.StringBuilder returnValue = new System.Text.StringBuilder();
            returnValue.Append(string.Format("MachineID:{0}, CurrentSetupGroupId:{1}", MachineId, CurrentSetupGroupId));
            if (Capacities != null)
            {
                returnValue.Append(Environment.NewLine + "\t<Capacities>" + Environment.NewLine);
                // Each capacity is written on its own tab-indented line between Capacities
                // markers.
                for (int i = 0; i < Capacities.Length; i++) returnValue.Append(string.Format("\tCapacityCount:{0}, SwitchTime:{1}{2}", Capacities[i].CapacityCount, Capacities[i].SwitchTime, Environment.NewLine));
                returnValue.Append("\t</Capacities>" + Environment.NewLine);
            }
            if (CurrentResourceDetailIds != null)
            {
                returnValue.Append("CurrentResourceDetails: ");
                for (int i = 0; i < CurrentResourceDetailIds.Length; i++) returnValue.Append(CurrentResourceDetailIds[i] + ",");
                // Cuts the comma written after the last id, so {"R1", "R2"} becomes "R1,R2".
                returnValue.Remove(returnValue.Length - 1, 1);
            }
            // The text always ends with a line break. Workstation.ToString appends machines back
            // to back with no separator, so each machine still lands on its own line.
            returnValue.Append(Environment.NewLine);
            return returnValue.ToString();
        }
    }
    /// <summary>
    /// A material's stock and lot parameters, its purchasing setup, and the demands placed on it.
    /// </summary>
    public class Material
    {
        public String MaterialId;
        public double CurrentStockQty;
        public double MinLotSize;
        public PlanningType PlanningType;
        public double MaxStockQty;
        public double OrderQty;
        public double SafetyStockQty;
        public MakeOrBuyType MakeOrBuy;
        public double ProductScrapRate; //Modified field
        public ExpectedPurchase[] ExpectedPurchases;
        public SupplyDetail[] SupplyDetails;
        public bool IsTraceableOrders;
        public bool IsIntegerQuantity;
        public SupplierPreferenceType PurchasingPreference;
        public DemandCollection Demands;

        public Material()
        {
            // Demands starts as an empty collection, so DataProcessor.AddDemandsToMaterials can
            // add to it without a null check and ToString can always loop over it.
            Demands = new DemandCollection();
        }

        public override string ToString()
        {
            System.Text.StringBuilder returnValue = new System.Text.StringBuilder();
            returnValue.Append(string.Format("MaterialId:{0}, CurrentStockQty:{1}, MinLotSize{2}, PlanningType:{3}, MaxStockQty:{4}, OrderQty:{5}, SafetyStockQty:{6}, MakeOrBuy:{7}, ProductScrapRate:{8}, IsTraceable:{9}, IsIntegerQuantity:{10}, PurchasingPreference:{11}",
                                     MaterialId, CurrentStockQty, MinLotSize, this.PlanningType, MaxStockQty, OrderQty, SafetyStockQty, MakeOrBuy, ProductScrapRate,
                                     this.IsTraceableOrders, this.IsIntegerQuantity, PurchasingPreference));
            // The purchases and supply details sections appear only when their arrays are
            // non-empty, but the demands section below is always written, empty or not.
            if (ExpectedPurchases != null && ExpectedPurchases.Length > 0)
            {
                returnValue.Append(Environment.NewLine + "<ExpectedPurchases>" + Environment.NewLine);
                for (int i = 0; i < ExpectedPurchases.Length; i++)
                {
                    returnValue.Append(ExpectedPurchases[i].ToString());
                    returnValue.Append(Environment.NewLine);
                }
                returnValue.Append("</ExpectedPurchases>");
            }
            if (SupplyDetails != null && SupplyDetails.Length > 0)
            {
                returnValue.Append(Environment.NewLine + "<SupplyDetails>" + Environment.NewLine);
                for (int i = 0; i < SupplyDetails.Length; i++)
                {
                    returnValue.Append(SupplyDetails[i].ToString());
                    returnValue.Append(Environment.NewLine);
                }
                returnValue.Append("</SupplyDetails>");
            }
            returnValue.Append(Environment.NewLine + "<Demands>" + Environment.NewLine);
            // Relies on Demands being non-null. The constructor sets it, but the public field can
            // be reassigned.
            for (int i = 0; i < Demands.Count; i++)
            {
                returnValue.Append(Demands[i].ToString());
                returnValue.Append(Environment.NewLine);
            }
            returnValue.Append("</Demands>");
            return returnValue.ToString();
        }
    }
    /// <summary>
    /// One material need from the plan: a quantity and three dates, optionally tied to a supplier
    /// and purchase order, and for traceability to a customer and customer order.
    /// </summary>
    public class MaterialRequirement
    {
        public String MaterialId;
        public double Quantity;
        public DateTime RequiredDate;
        public DateTime RequiredOrderDate;
        public DateTime RequiredSupplierShipmentDate;
        public String SupplierId;
        public String PurchaseOrderId;

        // Added for the Traceability
        public String CustomerId;
        public String CustomerOrderID;
    }
    /// <summary>
    /// Run settings for one planning instance: location, time limit, start date, completion and
    /// objective modes, schedule switches, and the idle setup group id that BuildSetupGroupId
    /// exempts from workstation prefixing.
    /// </summary>
    public class Model
    {
        public string LocationId;
        public int MaxRunTime;
        public DateTime PlanStartDate;
        public OptimizationCompletionType CompletionType;
        public ObjectiveFunctionType ObjectiveFunction;
        public bool IsCustomerBasedSchedule;
        public bool FixProductionOrder;
        public bool UseCurrentState;
        public int DetailedScheduleDuration;

        #region Modified Properties
        public string IdleSetupGroupId;
        public InstanceContextInfo ContextInfo; //Modified Field
        public MideVio.Neo.SharedLibrary.Configuration.CplexData CplexParameters; //Modified Field

        public string CompanyCode;
        public string OrderIdForMakeToStock;
        #endregion
    }
    /// <summary>
    /// A calendar id with its off dates. ToString writes each date in the current culture's short
    /// date pattern, separated by commas.
    /// </summary>
    public class OffTimeCalendar
    {
        public string CalendarId;
        public DateTime[] Dates;

        public override string ToString()
        {
            System.Text.StringBuilder returnValue = new System.Text.StringBuilder();
            returnValue.Append("CalendarID:" + CalendarId + " Dates:");
            // Dates must be non-null here, otherwise the loop throws NullReferenceException.
            for (int i = 0; i < Dates.Length; i++) returnValue.Append(Dates[i].ToShortDateString() + ",");
            // Removes the comma after the last date.
            returnValue.Remove(returnValue.Length - 1, 1);
            return returnValue.ToString();
        }
    }
    /// <summary>
    /// One operation producing ProductId on a workstation, with its input materials, setup group,
    /// resource ids and an integer validity window.
    /// </summary>
    public class Operation
    {
        public String OperationId;
        public String ProductId;
        /// <summary>
        /// Starts at 1 rather than 0 when a builder does not set it; HRCount and
        /// IsOutsourceProduction start at their zero values.
        /// </summary>
        public double BaseQty = 1; //Modified Field
        public String WorkstationId;
        public double Duration;
        public int HRCount = 0; //Modified Field
        public OperationInputMaterial[] OperationInputMaterials;
        public String SetupGroupId;
        public bool IsOutsourceProduction = false; //Modified Field
        public String[] ResourceIds;
        public String InProcessProduct;
        public int ValidityStartTime;
        public int ValidityEndTime;

        public override string ToString()
        {
            System.Text.StringBuilder returnValue = new System.Text.StringBuilder();
            returnValue.Append(String.Format("OperationId:{0}, ProductId:{1}, BaseQty:{2}, WorkstationId:{3}, Duration:{4}, SetupGroupId:{5}, HRCount:{6}, InProcessProduct:{7}, IsOutsourceProduction:{8}, ValStartTime:{9}, ValEndTime:{10}",
                                     OperationId, ProductId, BaseQty, WorkstationId, Duration, SetupGroupId, HRCount, InProcessProduct, IsOutsourceProduction, ValidityStartTime, ValidityEndTime));
            // Input materials and resource ids each get a tagged section only when their arrays
            // are non-empty; resource ids are written one per line.
            if (OperationInputMaterials != null && OperationInputMaterials.Length > 0)
            {
                returnValue.Append(Environment.NewLine + "<InputMaterials>" + Environment.NewLine);
                for (int i = 0; i < OperationInputMaterials.Length; i++) returnValue.Append(OperationInputMaterials[i].ToString() + Environment.NewLine);
                returnValue.Append("</InputMaterials>");
            }
            if (ResourceIds != null && ResourceIds.Length > 0)
            {
                returnValue.Append(Environment.NewLine + "<ResourceIds>" + Environment.NewLine);
                for (int i = 0; i < ResourceIds.Length; i++) returnValue.Append(ResourceIds[i] + Environment.NewLine);
                returnValue.Append("</ResourceIds>");
            }
            return returnValue.ToString();
        }
    }
    /// <summary>
    /// The quantity of one material that an operation consumes, valid between two integer times.
    /// </summary>
    public class OperationInputMaterial
    {
        public string MaterialId;
        public double Quantity;
        public int ValidityStartTime;
        public int ValidityEndTime;

        public override string ToString()
        {
            return string.Format("MaterialId:{0}, Quantity:{1}, ValStartTime:{2}, ValEndTime:{3}", MaterialId, Quantity, ValidityStartTime, ValidityEndTime);
        }
    }
    /// <summary>
    /// A constraint violation found in a plan, with its source kind and id, time, quantity and
    /// description.
    /// </summary>
    public class PlanAlert
    {
        public AlertSourceType AlertSource;
        public ViolatedConstraintType ViolatedConstraint;
        public String SourceId;
        public DateTime ViolationTime;
        public String MaterialId; //can be null if not available
        public double Quantity;
        public String Description;
    }
    /// <summary>
    /// A production order placed on a machine, timed by integer start and end values, unlike
    /// Schedule, which uses DateTime.
    /// </summary>
    public class PlannedProductionOrder
    {
        public string ProdOrderID;
        public string MachineId;
        public string OperationId;
        public double Quantity;
        public int OperationStartTime;
        public int OperationEndTime;

        public string[] ResourceDetailIds;
        public string CustomerId;
        public string CustomerOrderId;

        public string WorkOrderId;
    }
    /// <summary>
    /// Per-machine setup totals and utilization, all starting at zero.
    /// </summary>
    public class PlanPerformance
    {
        public string MachineId;
        public int TotalSetupTime = 0;
        public double UtilizationRate = 0.0;
        public int SetupChangeCount = 0;
    }
    /// <summary>
    /// A resource and its detail entries, each of which carries Capacity entries in the same form
    /// as Machine.
    /// </summary>
    public class Resource
    {
        public string ResourceId;
        public bool IsLimited;
        public ResourceType Type;
        public ResourceDetail[] ResourceDetails;
    }
    public class ResourceDetail
    {
        public string ResourceDetailId;
        public Capacity[] Capacities;
    }
    /// <summary>
    /// A route of operation-to-operation steps with an integer validity window. Type defaults to
    /// Main, not to None, the enum's zero member.
    /// </summary>
    public class Route
    {
        public string RouteId;
        public RouteType Type = RouteType.Main; //Modified field
        public string RefRouteId;
        public RouteDetail[] RouteDetails;
        public int ValidityStartTime;
        public int ValidityEndTime;

        public override string ToString()
        {
            System.Text.StringBuilder returnValue = new System.Text.StringBuilder();
            returnValue.Append(String.Format("RouteId:{0}, RefRouteId:{1}, RouteType:{2}, ValidityStartTime:{3}, ValidityEndTime:{4}", this.RouteId, this.RefRouteId, this.Type.ToString(), this.ValidityStartTime, this.ValidityEndTime));
            returnValue.Append(Environment.NewLine + "<RouteDetails>" + Environment.NewLine);
            // RouteDetails must be non-null, otherwise this loop throws NullReferenceException.
            for (int i = 0; i < this.RouteDetails.Length; i++)
            {
                returnValue.Append(String.Format("OpIDBefore:{0}, OpIDAfter:{1}, PartyQty:{2}, TransDuration:{3}{4}", this.RouteDetails[i].OperationIdBefore, this.RouteDetails[i].OperationIdAfter, this.RouteDetails[i].PartyQty, this.RouteDetails[i].TransitionDuration, Environment.NewLine));
            }
            returnValue.Append("</RouteDetails>");
            return returnValue.ToString();
        }
    }
    /// <summary>
    /// One step from OperationIdBefore to OperationIdAfter, with a party quantity and a transition
    /// duration.
    /// </summary>
    public class RouteDetail
    {
        public String OperationIdBefore;
        public String OperationIdAfter;
        public double PartyQty; //Modified Field
        public int TransitionDuration;
    }
    /// <summary>
    /// A scheduled run on a machine with setup and operation times and the inputs it consumes.
    /// Sections holds the same timing fields for parts of the run.
    /// </summary>
    public class Schedule
    {
        public string MachineId;
        public string OperationId;
        public string MaterialId;
        public double Quantity;
        public DateTime SetupStartTime;
        public DateTime SetupEndTime;
        public DateTime OperationStartTime;
        public DateTime OperationEndTime;
        public string CustomerOrderId;
        public string CustomerId;
        public string[] ResourceDetails;
        public string WorkOrderId;
        public ScheduleInputMaterial[] InputMaterials;
        public ScheduleSection[] Sections;
    }
    public class ScheduleInputMaterial
    {
        public string MaterialId;
        public double Quantity;
    }
    public class ScheduleSection
    {
        public double Quantity;
        public DateTime SetupStartTime;
        public DateTime SetupEndTime;
        public DateTime OperationStartTime;
        public DateTime OperationEndTime;
        public string CustomerOrderId;
        public string CustomerId;
        public string WorkOrderRoute;

    }
    /// <summary>
    /// Transition time from one setup group to another. The pair is directed, so the reverse
    /// transition is a separate entry.
    /// </summary>
    public class SetupGroupMatrixEntry
    {
        public string SetupGroupIdBefore;
        public string SetupGroupIdAfter;
        public int TransitionDuration;
    }
    /// <summary>
    /// A shift's start and end times kept as unparsed strings, with its breaks.
    /// </summary>
    public class Shift
    {
        public string ShiftId;
        public string StartTime;
        public string EndTime;
        public Break[] Breaks;
    }
    /// <summary>
    /// Forecast stock quantity of a material on a date.
    /// </summary>
    public class StockForecast
    {
        public string MaterialId;
        public double ForecastedQuantity;
        public DateTime ForecastedDate;
    }
    /// <summary>
    /// A supplier with its default load period and a calendar id.
    /// </summary>
    public class Supplier
    {
        public string SupplierId;
        public LoadPeriod DefaultLoadPeriod;
        public string CalendarId;
    }
    /// <summary>
    /// One supplier's terms for a material: order limits, pack size, quota, priority, cost,
    /// production time and load period. MinOrderQty and PackQty start at 0 and MaxOrderQty at -1
    /// when a builder leaves them unset.
    /// </summary>
    public class SupplyDetail
    {
        public string SupplierId;
        public double MinOrderQty = 0.0; //Modified field
        public double MaxOrderQty = -1.0; //Modified field
        public double PackQty = 0.0; // Modified field
        public double Quota;
        public PriorityType Priority;
        public double PurchasingCost;
        public int ProductionTime;
        public int TimeScale;
        public LoadPeriod LoadPeriod;

        public override string ToString()
        {
            // A null LoadPeriod is written as empty text rather than throwing.
            return string.Format("SupplierId:{0}, MinOrderQty:{1}, MaxOrderQty:{2}, PackQty:{3}, Quota:{4}, Priority:{5}, PurchasingCost:{6}, ProductionTime:{7}, TimeScale:{8}, LoadPeriod:{9}",
                                     SupplierId, MinOrderQty, MaxOrderQty, PackQty, Quota, Priority, PurchasingCost, ProductionTime, TimeScale, this.LoadPeriod == null ? string.Empty : this.LoadPeriod.ToString());
        }
    }
    /// <summary>
    /// A workstation with its machines, shift calendar, setup transition matrix and duration
    /// formula type.
    /// </summary>
    public class Workstation
    {
        public string WorkstationId;
        public bool IsLimitedCapacity;
        public int TimeScale;
        public Machine[] Machines;
        public System.Collections.Hashtable ShiftCalendar; //Key=shiftStartTime(string),Value=WorkstationShift[]
        public SetupGroupMatrixEntry[] SetupGroupMatrixEntries;
        public OperationFormulaType OperationFormula;
        public bool IsIncludedInSchedule;

        public override string ToString()
        {
            System.Text.StringBuilder returnValue = new System.Text.StringBuilder();
            returnValue.Append(string.Format("WorkstationID:{0}, IsLimitedCapacity:{1}, TimeScale:{2}", WorkstationId, IsLimitedCapacity, TimeScale));
            returnValue.Append(Environment.NewLine + "<Machines>" + Environment.NewLine);
            // ToString assumes Machines, SetupGroupMatrixEntries and ShiftCalendar are all
            // non-null; if any one is null, it throws NullReferenceException.
            for (int i = 0; i < Machines.Length; i++) returnValue.Append(Machines[i].ToString());
            returnValue.Append("</Machines>");
            returnValue.Append(Environment.NewLine + "<SGMatrixEntries>" + Environment.NewLine);
            for (int i = 0; i < SetupGroupMatrixEntries.Length; i++) returnValue.Append(string.Format("SetupGroupIdBefore:{0}, SetupGroupIdAfter:{1}, TransitionDuration:{2}{3}", SetupGroupMatrixEntries[i].SetupGroupIdBefore, SetupGroupMatrixEntries[i].SetupGroupIdAfter, SetupGroupMatrixEntries[i].TransitionDuration, Environment.NewLine));
            returnValue.Append("</SGMatrixEntries>");
            returnValue.Append(Environment.NewLine + "<Shifts>" + Environment.NewLine);
            // Hashtable enumeration order is not defined, so shifts may be written in a different
            // order from the one in which they were added.
            foreach (System.Collections.DictionaryEntry tempDictionaryEntry in ShiftCalendar)
            {
                returnValue.Append(string.Format("ShiftStartTime:{0}{1}", tempDictionaryEntry.Key, Environment.NewLine));
                // Every value must be a WorkstationShift[], as the field comment states, or this
                // cast throws InvalidCastException.
                WorkstationShift[] workstationShifts = (WorkstationShift[])tempDictionaryEntry.Value;
                for (int i = 0; i < workstationShifts.Length; i++)
                    returnValue.Append(string.Format("\tShiftId:{0}, Efficiency:{1}{2}", workstationShifts[i].ShiftId, workstationShifts[i].EfficiencyRate, Environment.NewLine));
            }
            returnValue.Append("</Shifts>");
            return returnValue.ToString();
        }
    }
    /// <summary>
    /// A shift's efficiency on a workstation; EfficiencyRate starts at MaxEfficiencyRate, which is
    /// 1.0.
    /// </summary>
    public class WorkstationShift
    {
        public const double MaxEfficiencyRate = 1.0;
        public string ShiftId;
        public double EfficiencyRate = MaxEfficiencyRate;
    }
    #endregion

    #region Public Enumerators
    public enum AlertSeverityType
    {
        Info,
        Warning,
        Error
    }
    public enum AlertSourceType
    {
        None,
        Customer,
        Material,
        Supplier
    }
    public enum DataIntegrityAlertSourceType
    {
        None,
        Route,
        FixedOrder,
        Workstation,
        Operation,
        Material,
        Producibility,
        Supplier
    }
    public enum DemandRequirementType
    {
        /// <summary>
        /// IndependentRequirement is member 0, so it is the value of an unset
        /// Demand.RequirementType.
        /// </summary>
        IndependentRequirement,
        DependentRequirement
    }
    public enum LocationLinkType
    {
        None,
        SupplierToCompany,
        CompanyToCustomer,
        BetweenLocationsOfCompany
    }
    public enum MakeOrBuyType
    {
        None,
        Make,
        Buy,
        MakeAsMuchAsPossible,
        BuyAsMuchAsPossible
    }
    public enum ObjectiveFunctionType
    {
        SatisfyConstraints,
        MaximizeOrderFullfillment,
        MinimizeSetupTimes,
        MinimizeStock,
        MinimizeCompletionTime,
        MinimizeStockFluctuation,
        MinimizeProductionCosts
    }
    public enum OperationFormulaType
    {
        None,
        ProportionalToQuantity,
        FixedDuration
    }
    public enum OptimizationCompletionType
    {
        None,
        StopOnTimeout,
        Continue
    }
    public enum OptimizationResultType
    {
        None,
        Infeasible,
        FeasibleSchedule,
        OptimalSchedule
    }

    public enum OrderFulfillmentRuleType
    {
        Undefined,
        All,
        AsMuchAsPossible
    }
    public enum PeriodType
    {
        None,
        Daily,
        Weekly,
        Monthly
    }
    public enum PlanningType
    {
        None,
        ConsumptionBased,
        PlanBased
    }

    /// <summary>
    /// None is 0 and Highest is 1, so the number grows as priority falls, from Highest at 1 to
    /// Lowest at 5.
    /// </summary>
    public enum PriorityType
    {
        None,
        Highest,
        High,
        Normal,
        Low,
        Lowest
    }

    public enum ProcessCompletionType
    {
        Success,
        DataError,
        OtherError
    }

    public enum ResourceType
    {
        None,
        Mould,
        Container,
        Other
    }
    public enum RouteType
    {
        None,
        Main,
        Alternative,
        Parallel
    }
    public enum SupplierPreferenceType
    {
        None,
        Quota,
        Priority,
        PurchasingCost
    }

    /// <summary>
    /// None keeps the implicit value 0, while the violation members are fixed at 100 to 107, so
    /// their numbers do not depend on their order here.
    /// </summary>
    public enum ViolatedConstraintType
    {
        None,
        SupplierMinOrderQtyNotMet = 100,
        SupplierMaxOrderQtyExceeded = 101,
        SupplierQuotaExceeded = 102,
        CustomerOrderNotFulfilled = 103,
        MaterialMaxStockExceeded = 104,
        MaterialMinStockExceeded = 105,
        MaterialMinLotSizeNotProduced = 106,
        MaterialNegativeInventory = 107
    }
    #endregion Public Enumerators

    #region Interfaces
    /// <summary>
    /// Contract for a data source that feeds the model. GetData returns an untyped object for a
    /// block name, and each Create method turns such an object into model types, mostly Hashtables.
    /// CreateMaterials also receives the suppliers table. CreateDemands returns an array, which
    /// DataProcessor.AddDemandsToMaterials spreads onto a materials table looked up by MaterialId.
    /// </summary>
    public interface IModelDataBuilder
    {
        void InitiateDataSource();
        object GetData(String blockName);
        object DataSourceName { get; set; }
        InstanceContextInfo ProcessorContextInfo { get; set; }
        bool IsDataValid { get; }
        /// <summary>
        /// Returns the block list that FindElement searches by name.
        /// </summary>
        DataBlockElement[] GetDataBlockElements();
        Hashtable CreateCustomers(object data);
        Demand[] CreateDemands(object data);
        LocationLink[] CreateLocationLinks(object data);
        Hashtable CreateMaterials(object data, Hashtable suppliers);
        Hashtable CreateOffTimeCalendars(object data);
        Hashtable CreateOperations(object data);
        Hashtable CreatePlannedProductionOrders(object data);
        Hashtable CreateResources(object data);
        Hashtable CreateRoutes(object data);
        Hashtable CreateShifts(object data);
        Hashtable CreateSuppliers(object data);
        Hashtable CreateWorkstations(object data);
    }
    #endregion Interfaces
}
