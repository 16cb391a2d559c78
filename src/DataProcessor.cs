namespace MideVio.Neo.ModelData
{
	/// <summary>
	/// Summary description for DataProcessor.
	/// </summary>
	public class DataProcessor
	{
		
		#region Public Methods
				
		/// <summary>
		/// Attaches each demand to the material stored under its MaterialId, so the table must be
		/// keyed by that id. Null arguments do nothing. A null MaterialId throws, because Hashtable
		/// rejects null keys.
		/// </summary>
		public static void AddDemandsToMaterials(Demand[] demands, System.Collections.Hashtable materials )
		{
			if (demands != null && materials != null)
			{				
				object tempMaterialObject;
				foreach (Demand tempDemand in demands)
				{
					tempMaterialObject = materials[tempDemand.MaterialId];
					//there might be demands for inactive materials which are not included in the Materials hashtable.
					if (tempMaterialObject != null)
						((Material)tempMaterialObject).Demands.Add(tempDemand);
				}
			}			
		}
		#endregion
	}
}
