/*
 * Tests the export wizard's filter page, which sets ExportData.ExportFilter. Each test builds a
 * shop with TestShop.Create, stores filters through FilterManager, opens the wizard on page 2 with
 * page2 and clicks Next. The outcome is checked by running the resulting filter over the sample
 * products with passingIDs. The expected strings assume three products, IDs 1 to 3, where "Price >
 * 500" passes 2 and 3, "Price > 1000" passes only 3 and "Price < 500" passes only 1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Quaretix.InShop.Designer;
using Quaretix.InShop.Designer.Modules.Exchange;
using Quaretix.InShop.UserFilters;
using Xunit;

namespace Exchange.Tests
{
	public class ExportFiltersTests
	{
		private const string SCHEMA = "<Export><Product><Code/><Price/></Product></Export>";

		/// <summary>
		/// The choice decides which IDs pass. Without filters, ExportFilter is null and all pass.
		/// With filters, the stored "Price &gt; 500" passes 2 and 3. With selected records, only 1
		/// and 3 pass, the IDs given as SelectedIDs, which Passes matches by ID alone.
		/// </summary>
		[Theory]
		[InlineData("rbWithoutFilters", "1,2,3")]
		[InlineData("rbWithFilters", "2,3")]
		[InlineData("rbExportSelected", "1,3")]
		public void NextLeavesTheChosenRecordsInExportFilter(string choice, string passing)
		{
			TestShop.Create();
			saveFilter(Program.MODULE_GUID, "Price > 500");
			ExportData data = exportData(SCHEMA, new List<int> { 1, 3 });
			using (WizzForm wizard = page2(data))
			{
				// The label counts the SelectedIDs handed in, here 2.
				Assert.Equal("Exportovat označené (2)", TestShop.Find<RadioButton>(wizard, "rbExportSelected").Text);
				TestShop.Find<RadioButton>(wizard, choice).Checked = true;
				TestShop.Find<ComboBox>(wizard, "cbfilters").SelectedIndex = 0;
				wizard.NextButton.PerformClick();
				Assert.Equal(DialogResult.OK, wizard.DialogResult);
			}
			// Only the no-filter choice may leave ExportFilter null; the other two must set one.
			Assert.Equal(choice == "rbWithoutFilters", data.ExportFilter == null);
			Assert.Equal(passing, passingIDs(data.ExportFilter));
		}

		/// <summary>
		/// A condition ending in "?" enables eFilterValue, and the typed 1000 makes only product 3
		/// pass. A fixed condition leaves the box disabled, and its empty text is not used.
		/// </summary>
		[Theory]
		[InlineData("Price > ?", "1000", "3")]
		[InlineData("Price < 500", "", "1")]
		public void OnlyTheExportedFilterTakesTheValueTyped(string condition, string value, string passing)
		{
			TestShop.Create();
			Filter stored = saveFilter(Program.MODULE_GUID, condition);
			ExportData data = exportData(SCHEMA, null);
			using (WizzForm wizard = page2(data))
			{
				TestShop.Find<RadioButton>(wizard, "rbWithFilters").Checked = true;
				TestShop.Find<ComboBox>(wizard, "cbfilters").SelectedIndex = 0;
				TextBox filterValue = TestShop.Find<TextBox>(wizard, "eFilterValue");
				Assert.Equal(value != "", filterValue.Enabled);
				filterValue.Text = value;
				wizard.NextButton.PerformClick();
			}
			Assert.Equal(passing, passingIDs(data.ExportFilter));
			// The filter read back from FilterManager must still hold the condition as written, so
			// the typed value reaches only the exported filter.
			Assert.Equal(condition, new FilterManager(InstanceInfo.Infrastructure).GetFilter(stored.ID).Conditions[0]);
		}

		[Fact]
		public void AProfileSavedOnPage2BringsBackItsFilterAndValueNextTime()
		{
			string root = TestShop.Create();
			saveFilter(Guid.NewGuid().ToString(), "Price > 0");
			Filter stored = saveFilter(Program.MODULE_GUID, "Price > ?");
			// The other module's filter is stored first, so this one gets ID 2. The combo box must
			// still list only this module's single filter.
			Assert.Equal(2, stored.ID);
			ExportData data = exportData(SCHEMA, null);
			ProfileHelper.SaveExportProfile(new ExportProfile(data) { ProfileName = "Drahé", DestDir = root }, data.ExportName);
			// Index 1 chooses the profile just saved.
			using (WizzForm wizard = page2(data, 1))
			{
				Assert.Single(TestShop.Find<ComboBox>(wizard, "cbfilters").Items);
				TestShop.Find<RadioButton>(wizard, "rbWithFilters").Checked = true;
				TestShop.Find<ComboBox>(wizard, "cbfilters").SelectedIndex = 0;
				TestShop.Find<TextBox>(wizard, "eFilterValue").Text = "1000";
				TestShop.Find<Button>(wizard, "btnSaveProfile").PerformClick();
			}

			// Reopening the shop from root checks that the profile, its filter choice and its
			// value survive a reload.
			TestShop.Open(root);
			data = exportData(SCHEMA, null);
			using (WizzForm wizard = page2(data, 1))
			{
				Assert.True(TestShop.Find<RadioButton>(wizard, "rbWithFilters").Checked);
				Assert.Equal("1000", TestShop.Find<TextBox>(wizard, "eFilterValue").Text);
				wizard.NextButton.PerformClick();
			}
			Assert.Equal("3", passingIDs(data.ExportFilter));
		}

		[Fact]
		public void TheNewFilterNumberFollowsTheHighestNumberedName()
		{
			// The new number is the highest number among names like "Filtr 3", plus one. "Drahé"
			// has no number and does not count, and an empty list starts at 1.
			List<Filter> filters = new List<Filter> { new Filter { Name = "Filtr 3" }, new Filter { Name = "Filtr 1" }, new Filter { Name = "Drahé" } };
			Assert.Equal(4, FilterManager.GetIndexOfNewFilter(filters, null));
			Assert.Equal(1, FilterManager.GetIndexOfNewFilter(new List<Filter>(), null));
		}

		[Fact]
		public void ABoundSchemaExportsAllRecords()
		{
			TestShop.Create();
			// A schema entity with Bind="true" disables filtering, so the filter set beforehand
			// must be cleared by Next.
			ExportData data = exportData("<Export><Product Bind=\"true\"><Code/></Product></Export>", null);
			data.ExportFilter = saveFilter(Program.MODULE_GUID, "Price > 500");
			using (WizzForm wizard = page2(data))
			{
				Assert.False(TestShop.Find<RadioButton>(wizard, "rbWithFilters").Enabled);
				wizard.NextButton.PerformClick();
			}
			Assert.Null(data.ExportFilter);
		}

		[Fact]
		public void ByFilterWithNoFilterChosenIsRefused()
		{
			TestShop.Create();
			saveFilter(Program.MODULE_GUID, "Price > 500");
			using (WizzForm wizard = page2(exportData(SCHEMA, null)))
			{
				// With no SelectedIDs, the selected-records option is hidden. Next with filtering
				// checked but no filter chosen must keep the wizard open.
				Assert.False(TestShop.Find<RadioButton>(wizard, "rbExportSelected").Visible);
				TestShop.Find<RadioButton>(wizard, "rbWithFilters").Checked = true;
				wizard.NextButton.PerformClick();
				Assert.True(wizard.Visible);
			}
		}

		private static ExportData exportData(string schema, List<int> selectedIDs)
		{
			ExportData data = new ExportData { ExportXmlSchema = new XmlDocument(), ExportName = "Products", ModuleGuid = Program.MODULE_GUID, SelectedIDs = selectedIDs };
			data.ExportXmlSchema.LoadXml(schema);
			return data;
		}

		/// <summary>The export wizard shown on page 2, with the given profile chosen on page 1.</summary>
		private static WizzForm page2(ExportData data, int profileIndex = 0)
		{
			WizzForm wizard = new WizzForm(data, new UserExport2(), new UserExportFilters());
			wizard.Show();
			// Choosing a profile on page 1 and clicking Next is what brings the wizard to page 2.
			TestShop.Find<ComboBox>(wizard, "cbProfile").SelectedIndex = profileIndex;
			wizard.NextButton.PerformClick();
			return wizard;
		}

		private static Filter saveFilter(string moduleGuid, string condition)
		{
			// The returned filter is the one SaveFilter was given, so tests read its ID from it
			// afterwards.
			Filter filter = new Filter { ModuleGuid = new Guid(moduleGuid), Name = "Drahé", Conditions = { condition } };
			new FilterManager(InstanceInfo.Infrastructure).SaveFilter(filter);
			return filter;
		}

		/// <summary>IDs of the sample products that the filter passes; all with no filter.</summary>
		private static string passingIDs(Filter filter)
		{
			List<string> ids = new List<string>();
			foreach (XmlElement product in InstanceInfo.Infrastructure.BusinessCore.Data.SelectNodes("/Shop/Data/Product"))
			{
				int id = int.Parse(product.GetAttribute("ID"));
				// Only Price is passed, so a condition on any other field compares against an
				// empty value.
				if (filter == null || filter.Passes(id, new Dictionary<string, string> { { "Price", product["Price"].InnerText } }))
					ids.Add(product.GetAttribute("ID"));
			}
			return string.Join(",", ids);
		}
	}
}
