/*
 * Sets PROCESSOR_DATA_SOURCE, then checks that both factories load the type for that source, or
 * refuse when it is unset; Dispose clears the variable so no value carries into the next test.
 */
using System;
using MideVio.Neo.ModelData;
using Xunit;

namespace MideVio.Neo.ModelData.Tests
{
	/// <summary>
	/// PROCESSOR_DATA_SOURCE is one setting for the whole process, so every test that sets it is here.
	/// </summary>
	public class FactoryTests : IDisposable
	{
		/// <summary>
		/// xUnit builds and disposes one instance per test, so the variable is cleared after every
		/// case, a failing one included.
		/// </summary>
		public void Dispose() { Environment.SetEnvironmentVariable("PROCESSOR_DATA_SOURCE", null); }

		[Theory]
		[InlineData("XmlFile", "MideVio.Neo.ModelDataBuilderXML")]
		[InlineData("SqlDatabase", "MideVio.Neo.ModelDataBuilderSQL")]
		public void FactoriesLoadTheConfiguredDataSource(string dataSource, string typeNamespace)
		{
			Environment.SetEnvironmentVariable("PROCESSOR_DATA_SOURCE", dataSource);

			Assert.Equal(typeNamespace + ".ModelDataBuilder", ModelDataBuilderFactory.CreateModelDataBuilder().GetType().FullName);
			Assert.Equal(typeNamespace + ".PlanDataWriter", PlanDataWriterFactory.CreatePlanDataWriter().GetType().FullName);
		}

		[Fact]
		public void FactoriesRefuseAnUnsetDataSource()
		{
			Environment.SetEnvironmentVariable("PROCESSOR_DATA_SOURCE", null);

			// The two factories word their refusal differently, so each message is checked as its
			// own literal.
			Assert.Equal("Unknown data source type!", Assert.Throws<ApplicationException>(() => ModelDataBuilderFactory.CreateModelDataBuilder()).Message);
			Assert.Equal("unknown data source type", Assert.Throws<ApplicationException>(() => PlanDataWriterFactory.CreatePlanDataWriter()).Message);
		}
	}
}
