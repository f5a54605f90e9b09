/*
 * Runs the export step, UserExport3, inside a WizzForm and checks both what it reports and what it
 * writes. settings builds ExportData over a fresh test shop with an empty out folder, the shipped
 * Products schema and ";" as the separator, and tests then change single fields. run shows the
 * wizard and waits, through finishPage, for the ExportFinished page. It then flattens the result,
 * the protocol lines and the Cancel button text into one "|"-joined string. Files in DestDir are
 * compared byte for byte or as parsed XML. One test instead drives the whole wizard from
 * Program.CreateWizard through every page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Quaretix.InShop.DataExchange;
using Quaretix.InShop.Designer.Modules.Exchange;
using Quaretix.InShop.UserFilters;
using Xunit;

namespace Exchange.Tests
{
	public class ExportTests
	{
		/// <summary>
		/// Read once from the build output; settings joins these lines into the default schema.
		/// </summary>
		private static string[] products = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schemas/Products.xml"));

		/// <summary>Export settings over a new test shop, into its empty folder "out".</summary>
		private static ExportData settings(EnumExchangeFile format, params string[] schema)
		{
			string root = TestShop.Create();
			ExportData data = new ExportData { ExportName = "Products", ModuleGuid = Program.MODULE_GUID, ExportFile = format };
			data.ExportXmlSchema = new XmlDocument();
			// Lines are joined with no separator. A schema passed in replaces the default
			// entirely, as the Order schema does in the error test.
			data.ExportXmlSchema.LoadXml(string.Join("", schema.Length > 0 ? schema : products));
			// Each call creates a new out folder, so any file found there after run came from that
			// run.
			data.DestDir = Directory.CreateDirectory(Path.Combine(root, "out")).FullName;
			data.ColumnSeparator = ";";
			data.IdiomSeparator = "";
			return data;
		}

		/// <summary>
		/// Runs the export page in a wizard until the finish page shows; its result text and
		/// protocol lines, and the wizard's Cancel button text.
		/// </summary>
		private static string run(ExportData data, Action<UserExport3> started = null)
		{
			UserExport3 page = new UserExport3();
			using (WizzForm wizard = new WizzForm(data, page))
			{
				// The callback runs before Show, so CancelAction lands before the export starts
				// and the run ends cancelled with nothing written.
				if (started != null)
					started(page);
				wizard.Show();
				ExportFinished finished = finishPage(wizard);
				ListBox protocol = TestShop.Find<ListBox>(finished, "lbProtocol");
				// A cancelled run gives "Export byl přerušen.|Export byl přerušen
				// uživatelem.|Storno": the result, one protocol line, then the button text.
				return string.Join("|", new[] { finished.Result }.Concat(protocol.Items.Cast<string>())) + "|" + ((Button)wizard.CancelButton).Text;
			}
		}

		/// <summary>The finish page, once the run has ended (10 s at most).</summary>
		private static ExportFinished finishPage(WizzForm wizard)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			// DoEvents keeps the wizard's message loop running while the test waits. If the finish
			// page has not appeared after 10 s, Single throws on the empty match, so the test
			// fails instead of hanging.
			while (wizard.Controls.Find("ExportFinished", true).Length == 0 && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return (ExportFinished)wizard.Controls.Find("ExportFinished", true).Single();
		}

		[Fact]
		public void ExportWizardRunsToTheEnd()
		{
			string root = TestShop.Create();
			string outDir = Directory.CreateDirectory(Path.Combine(root, "out")).FullName;
			string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schemas/Products.xml");
			// The third argument lists record IDs 1 and 2. With rbExportSelected checked, only
			// those two rows follow the header in Product.csv.
			using (WizzForm wizard = Program.CreateWizard(new[] { "export", schema, "1,2" }))
			{
				wizard.Show();
				UserExport2 options = TestShop.Find<UserExport2>(wizard, "UserExport2");
				options.FileType = EnumExchangeFile.CSV;
				options.DirName = outDir;
				wizard.NextButton.PerformClick();
				TestShop.Find<RadioButton>(wizard, "rbExportSelected").Checked = true;
				wizard.NextButton.PerformClick();
				// The first Next leaves the options page and the second starts the export; one
				// more Next on the finish page closes the wizard with OK.
				Assert.Equal("Export byl ukončen.", finishPage(wizard).Result);
				wizard.NextButton.PerformClick();
				Assert.Equal(DialogResult.OK, wizard.DialogResult);
			}
			Assert.Equal(new[] { "\"Code\";\"Name\";\"Price\";\"Image\"", "\"MYS-01\";\"Wireless mouse\";\"349.00\";\"mys.svg\"", "\"KLV-02\";\"Keyboard\";\"899.00\";\"klavesnice.svg\"" },
				File.ReadAllLines(Path.Combine(outDir, "Product.csv")));
		}

		[Fact]
		public void ExportPageWritesTheChosenLanguagesFilteredRecordsAndShowsTheProtocol()
		{
			ExportData data = settings(EnumExchangeFile.XML);
			data.SelectedLang = true;
			// Language ID 2 yields English names. The filter keeps only prices above 500: 899.00
			// and 4590.00 pass and 349.00 does not, so the protocol reports 2 records.
			data.SelectedLangID = 2;
			data.ExportFilter = new Filter { Conditions = new List<string> { "Price > 500" } };

			string shown = run(data);

			Assert.StartsWith("Export byl ukončen.|Zapsán soubor " + Path.Combine(data.DestDir, "Product.xml") + ", záznamů: 2.", shown);
			XmlDocument written = new XmlDocument();
			written.Load(Path.Combine(data.DestDir, "Product.xml"));
			Assert.Equal("<Export><Product ID=\"2\"><Code>KLV-02</Code><Name>Keyboard</Name><Price>899.00</Price><Image>klavesnice.svg</Image></Product>"
				+ "<Product ID=\"3\"><Code>MON-03</Code><Name>24\" monitor</Name><Price>4590.00</Price><Image>monitor.svg</Image></Product></Export>",
				written.DocumentElement.OuterXml);
		}

		/// <summary>
		/// CSV wraps each value in quotes and doubles inner ones, so Monitor 24" becomes "Monitor
		/// 24""". TXT leaves values bare, separates them with tabs and writes no label row. With
		/// SelectedLang unset, the default language's names are written.
		/// </summary>
		[Theory]
		[InlineData(EnumExchangeFile.CSV, ";", "&quot;", true, "utf-8", "\"Code\";\"Name\";\"Price\";\"Image\"\n\"MYS-01\";\"Myš bezdrátová\";\"349.00\";\"mys.svg\"\n\"KLV-02\";\"Klávesnice\";\"899.00\";\"klavesnice.svg\"\n\"MON-03\";\"Monitor 24\"\"\";\"4590.00\";\"monitor.svg\"\n")]
		[InlineData(EnumExchangeFile.TXT, "\t", "", false, "utf-16", "MYS-01\tMyš bezdrátová\t349.00\tmys.svg\nKLV-02\tKlávesnice\t899.00\tklavesnice.svg\nMON-03\tMonitor 24\"\t4590.00\tmonitor.svg\n")]
		public void TextExportSeparatesQuotesLabelsAndEncodesValuesOfTheDefaultLanguage(EnumExchangeFile format, string separator, string idiom, bool labels, string encoding, string expected)
		{
			ExportData data = settings(format);
			data.ColumnSeparator = separator;
			data.IdiomSeparator = idiom;
			data.ColumnLabelsEnabled = labels;
			data.OutputEncoding = Encoding.GetEncoding(encoding);

			run(data);

			Encoding enc = data.OutputEncoding;
			string file = Path.Combine(data.DestDir, "Product." + format.ToString().ToLowerInvariant());
			// The file must start with the encoding's preamble and use the platform line ending,
			// so each \n in the expected text is first replaced with Environment.NewLine.
			Assert.Equal(enc.GetPreamble().Concat(enc.GetBytes(expected.Replace("\n", Environment.NewLine))), File.ReadAllBytes(file));
		}

		[Fact]
		public void MarkedRecordsAreExportedWithTheirFiles()
		{
			ExportData data = settings(EnumExchangeFile.CSV);
			data.WithFiles = true;
			// IDs 1 and 3 give two CSV lines and no label row. Their images are copied from the
			// shop's Config folder, and the protocol notes each copy.
			data.ExportFilter = new Filter { SelectedIDs = new[] { 1, 3 } };

			Assert.Contains("|Zkopírován soubor monitor.svg.|", run(data));

			Assert.Equal(new[] { "Product.csv", "monitor.svg", "mys.svg" }, Directory.GetFiles(data.DestDir).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal));
			Assert.Equal(File.ReadAllBytes(Path.Combine(data.DestDir, "../Config/mys.svg")), File.ReadAllBytes(Path.Combine(data.DestDir, "mys.svg")));
			Assert.Equal(2, File.ReadAllLines(Path.Combine(data.DestDir, "Product.csv")).Length);
		}

		[Fact]
		public void ChosenTemplateRewritesTheExportedFile()
		{
			ExportData data = settings(EnumExchangeFile.XML);
			data.UseXsltTransform = true;
			// The template sits one level above DestDir, outside the output folder. It counts Code
			// elements, 3 in the data, and its output replaces Product.xml under the same name.
			data.XsltTemplate = Path.Combine(data.DestDir, "../codes.xslt");
			File.WriteAllText(data.XsltTemplate, "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:output omit-xml-declaration=\"yes\"/>"
				+ "<xsl:template match=\"/\"><Codes><xsl:value-of select=\"count(//Code)\"/></Codes></xsl:template></xsl:stylesheet>");

			// A finished run leaves the Cancel button reading Storno, while the error run in
			// EntityTheDataDoesNotHaveEndsInError leaves it reading Zavřít.
			Assert.EndsWith("|Transformace (Transformace vyexportovaných dat): Product.xml -> Product.xml.|Storno", run(data));

			Assert.Equal("<Codes>3</Codes>", File.ReadAllText(Path.Combine(data.DestDir, "Product.xml")));
		}

		[Fact]
		public void FolderThatCannotBeWrittenEndsInWriteFailed()
		{
			ExportData data = settings(EnumExchangeFile.CSV);
			File.WriteAllText(Path.Combine(data.DestDir, "file"), "");
			// DestDir now names an existing file, so writing into it fails, and the protocol
			// carries the exception message that starts with "Could not find".
			data.DestDir = Path.Combine(data.DestDir, "file");

			Assert.StartsWith("Export se nepodařilo zapsat do cílové složky.|Could not find", run(data));
		}

		[Fact]
		public void EntityTheDataDoesNotHaveEndsInError()
		{
			// The test data has no Order records, so the run ends in error. With no protocol
			// lines, the result is followed directly by the button text.
			string shown = run(settings(EnumExchangeFile.XML, "<Export><Order><Number/></Order></Export>"));

			Assert.Equal("Při exportu došlo k chybě.|Zavřít", shown);
		}

		[Fact]
		public void CancelStopsTheRunBeforeAnythingIsWritten()
		{
			ExportData data = settings(EnumExchangeFile.XML);

			string shown = run(data, page => Assert.True(page.CancelAction()));

			Assert.Equal("Export byl přerušen.|Export byl přerušen uživatelem.|Storno", shown);
			// Besides the cancel message, DestDir must stay empty.
			Assert.Empty(Directory.GetFiles(data.DestDir));
		}
	}
}
