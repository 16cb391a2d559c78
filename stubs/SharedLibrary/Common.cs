// Stand-in for the program's shared library (MideVio.Neo.SharedLibrary), which can't be had:
// the argument check and the messages that NeoModelData's Common.FindElement uses.
using System;

namespace MideVio.Neo.SharedLibrary
{
	public class Common
	{
		/// <summary>
		/// Throws ArgumentNullException for parameterName, naming methodName, when value is null.
		/// </summary>
		public static void IsMethodParameterNull(string methodName, string parameterName, object value)
		{
			if (value == null)
				throw new ArgumentNullException(parameterName, string.Format("{0}: {1} is null.", methodName, parameterName));
		}
	}

	public class StringResources
	{
		public static string NeoModelDataBuilderXML_ModelDataBuilder_DataBlockElementsNotInitialized = "The data block elements are not initialized.";

		public static string NeoModelDataBuilderXML_ModelDataBuilder_DataBlockElementNotFound(string blockName)
		{
			return string.Format("The data block element '{0}' is not found.", blockName);
		}
	}
}
