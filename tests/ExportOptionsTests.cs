/*
 * Drives the export wizard's options page, UserExport2, and the profile store in ProfileHelper.
 * Each test starts from TestShop.Create. openExport builds and shows a wizard over a small
 * Products.xml schema in that folder, and profile builds a saved profile from fixed settings.
 * Tests set controls or page properties and press Next. They then check either that the page left
 * the wizard and copied its choices into page.Data, or that it stayed after a refusal. Profiles
 * are saved under the key "Products", and the wizards opened here list them in cbProfile.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Quaretix.InShop.DataExchange;
using Quaretix.InShop.Designer.Modules.Exchange;
using Xunit;

namespace Exchange.Tests
{
	public class ExportOptionsTests
	{
		private static WizzForm openExport(string root)
		{
			string schema = Path.Combine(root, "Products.xml");
			// The schema is written only when the folder lacks it, so a second openExport over the
			// same root, as in the profile round trip, reuses the first one.
			if (!File.Exists(schema))
				File.WriteAllText(schema, "<Export><Product><Code /><Name /></Product></Export>");
			WizzForm wizard = Program.CreateWizard(new[] { "export", schema });
			wizard.Show();
			return wizard;
		}

		private static ExportProfile profile(string name, EnumExchangeFile format, string separator, Encoding encoding, string destDir)
		{
			// Every profile made here uses language ID 1 and has WithFiles set, which
			// ChosenProfileFillsFormAndData then expects back on the page.
			ExportData data = new ExportData { ExportFile = format, ColumnSeparator = separator, OutputEncoding = encoding, DestDir = destDir, IdiomSeparator = "", SelectedLang = true, SelectedLangID = 1, WithFiles = true, XsltTemplate = "" };
			return new ExportProfile(data) { ProfileName = name };
		}

		[Fact]
		public void ChosenProfileFillsFormAndData()
		{
			string root = TestShop.Create();
			ProfileHelper.SaveExportProfile(profile("Ceník TXT", EnumExchangeFile.TXT, "\t", Encoding.UTF8, root), "Products");
			using (WizzForm wizard = openExport(root))
			{
				UserExport2 page = TestShop.Find<UserExport2>(wizard, "UserExport2");
				ComboBox profiles = TestShop.Find<ComboBox>(wizard, "cbProfile");
				// The saved profile follows the fixed first entry, so index 1 in these tests means
				// the profile just saved.
				Assert.Equal(new[] { "Nový", "Ceník TXT" }, profiles.Items.Cast<object>().Select(profiles.GetItemText));
				Assert.Equal("English", page.SelectedLanguage.Name);
				// Choosing the profile loads its settings into the page at once: the format combo
				// locks, and language ID 1 shows as Čeština where English was shown before.
				profiles.SelectedIndex = 1;
				Assert.False(TestShop.Find<ComboBox>(wizard, "cbExportType").Enabled);
				Assert.Equal(EnumExchangeFile.TXT, page.FileType);
				Assert.Equal(root, page.DirName);
				Assert.Equal("Čeština", page.SelectedLanguage.Name);
				Assert.True(page.ExportWithFiles);
				Assert.False(page.ColumnLabelsEnabled);
				// With valid options, Next removes the page from the wizard (Parent becomes null)
				// and copies the settings into page.Data, the chosen profile included.
				wizard.NextButton.PerformClick();
				Assert.Null(page.Parent);
				Assert.Equal("Ceník TXT", page.Data.SelectedProfile.ProfileName);
				Assert.Equal(EnumExchangeFile.TXT, page.Data.ExportFile);
				Assert.Equal("\t", page.Data.ColumnSeparator);
				Assert.Equal(1, page.Data.SelectedLangID);
			}
		}

		/// <summary>The second wizard starts on XML, so choosing the profile changes the format.</summary>
		[Theory]
		[InlineData(EnumExchangeFile.TXT, 0, ";")]
		[InlineData(EnumExchangeFile.TXT, 1, ",")]
		[InlineData(EnumExchangeFile.TXT, 2, "\t")]
		[InlineData(EnumExchangeFile.CSV, 1, ",")]
		public void SeparatorHeadersAndEncodingSurviveAProfile(EnumExchangeFile format, int separatorIndex, string separator)
		{
			string root = TestShop.Create();
			using (WizzForm wizard = openExport(root))
			{
				UserExport2 page = TestShop.Find<UserExport2>(wizard, "UserExport2");
				// Options are set in the first wizard, and the profile is saved from page.Data
				// after Next, so it holds what Next copied rather than the raw controls.
				page.FileType = format;
				page.ColumnLabelsEnabled = false;
				TestShop.Find<ComboBox>(wizard, "cbColumnSeparator").SelectedIndex = separatorIndex;
				// Encoding index 1 comes back as the UTF-8 code page, which the last assertion
				// checks.
				TestShop.Find<ComboBox>(wizard, "cbOutputEncoding").SelectedIndex = 1;
				wizard.NextButton.PerformClick();
				Assert.Equal(separator, page.Data.ColumnSeparator);
				ProfileHelper.SaveExportProfile(new ExportProfile(page.Data) { ProfileName = "p" }, "Products");
			}
			// A second wizard over the same root lists profile "p" at index 1. Selecting it must
			// restore both combo indexes, the separator and the labels flag.
			using (WizzForm wizard = openExport(root))
			{
				UserExport2 page = TestShop.Find<UserExport2>(wizard, "UserExport2");
				TestShop.Find<ComboBox>(wizard, "cbProfile").SelectedIndex = 1;
				Assert.Equal(separatorIndex, TestShop.Find<ComboBox>(wizard, "cbColumnSeparator").SelectedIndex);
				Assert.Equal(1, TestShop.Find<ComboBox>(wizard, "cbOutputEncoding").SelectedIndex);
				Assert.Equal(separator, page.Data.ColumnSeparator);
				Assert.False(page.ColumnLabelsEnabled);
				Assert.Equal(Encoding.UTF8.CodePage, page.Data.OutputEncoding.CodePage);
			}
		}

		[Theory]
		[InlineData(EnumExchangeFile.XML, true, false)]
		[InlineData(EnumExchangeFile.CSV, false, false)]
		[InlineData(EnumExchangeFile.TXT, false, true)]
		public void FormatShowsItsOptions(EnumExchangeFile format, bool xmlShown, bool txtShown)
		{
			string root = TestShop.Create();
			using (WizzForm wizard = openExport(root))
			{
				UserExport2 page = TestShop.Find<UserExport2>(wizard, "UserExport2");
				// Labels are switched off before the format is set, so the CSV case shows that
				// choosing CSV switches them back on and resets both separators.
				page.ColumnLabelsEnabled = false;
				page.FileType = format;
				GroupBox txt = TestShop.Find<GroupBox>(wizard, "gbFormatCSV");
				Assert.Equal(xmlShown, TestShop.Find<GroupBox>(wizard, "gbXml").Visible);
				// gbFormatCSV is shown only for TXT, yet it stays enabled for every format tried.
				Assert.Equal(txtShown, txt.Visible);
				Assert.True(txt.Enabled);
				if (format == EnumExchangeFile.CSV)
					Assert.Equal(new object[] { "&quot;", ";", true }, new object[] { page.IdiomSeparator, page.ColumnSeparator, page.ColumnLabelsEnabled });
			}
		}

		[Fact]
		public void OverwriteDifferingInCaseLeavesOneProfile()
		{
			string root = TestShop.Create();
			ProfileHelper.SaveExportProfile(profile("Profil A", EnumExchangeFile.XML, ";", Encoding.UTF8, root), "Products");
			// The existence check ignores case. A second save under "profil a" replaces "Profil A"
			// rather than adding a profile, and the new spelling is kept.
			Assert.True(ProfileHelper.CheckExportProfileExists("profil a", "Products"));
			ProfileHelper.SaveExportProfile(profile("profil a", EnumExchangeFile.CSV, ";", Encoding.UTF8, root), "Products");
			Assert.Equal(new[] { "profil a" }, ProfileHelper.LoadExportProfiles("Products").Select(item => item.ProfileName));
		}

		[Fact]
		public void EmptyFolderIsRefused()
		{
			string root = TestShop.Create();
			using (WizzForm wizard = openExport(root))
			{
				UserExport2 page = TestShop.Find<UserExport2>(wizard, "UserExport2");
				// An empty folder makes Next fail validation: the page stays in the wizard and no
				// dialog result is set.
				page.DirName = string.Empty;
				wizard.NextButton.PerformClick();
				Assert.Same(wizard, page.ParentForm);
				Assert.Equal(DialogResult.None, wizard.DialogResult);
			}
		}
	}
}
