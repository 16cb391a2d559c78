// Stand-in for the program's data-source plug-ins NeoModelDataBuilderXML and, built with SQL
// defined, NeoModelDataBuilderSQL. It reads no data file or database: it keeps what is set,
// marks the data valid and builds empty results, so that ModelDataBuilderFactory can load it.
using System;
using System.Collections;
using MideVio.Neo.ModelData;
using MideVio.Neo.SharedLibrary;

#if SQL
namespace MideVio.Neo.ModelDataBuilderSQL
#else
namespace MideVio.Neo.ModelDataBuilderXML
#endif
{
	public class ModelDataBuilder : IModelDataBuilder
	{
		private bool isDataValid;

		public object DataSourceName { get; set; }
		public InstanceContextInfo ProcessorContextInfo { get; set; }
		public bool IsDataValid { get { return isDataValid; } }

		public void InitiateDataSource() { isDataValid = true; }
		public object GetData(String blockName) { return null; }
		public DataBlockElement[] GetDataBlockElements() { return new DataBlockElement[0]; }
		public Hashtable CreateCustomers(object data) { return new Hashtable(); }
		public Demand[] CreateDemands(object data) { return new Demand[0]; }
		public LocationLink[] CreateLocationLinks(object data) { return new LocationLink[0]; }
		public Hashtable CreateMaterials(object data, Hashtable suppliers) { return new Hashtable(); }
		public Hashtable CreateOffTimeCalendars(object data) { return new Hashtable(); }
		public Hashtable CreateOperations(object data) { return new Hashtable(); }
		public Hashtable CreatePlannedProductionOrders(object data) { return new Hashtable(); }
		public Hashtable CreateResources(object data) { return new Hashtable(); }
		public Hashtable CreateRoutes(object data) { return new Hashtable(); }
		public Hashtable CreateShifts(object data) { return new Hashtable(); }
		public Hashtable CreateSuppliers(object data) { return new Hashtable(); }
		public Hashtable CreateWorkstations(object data) { return new Hashtable(); }
	}
}
