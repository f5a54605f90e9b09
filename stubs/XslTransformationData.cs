// Stand-in for the data-exchange engine's transfer objects of an XSL transformation: what the
// engine applies to an exported file, and the extension objects that its templates call.
using System.Collections.Generic;

namespace Quaretix.InShop.DataTransfer
{
	public class XslTransformationData
	{
		/// <param name="inputFile">A file in the export's folder.</param>
		/// <param name="template">The XSLT template's file.</param>
		/// <param name="outputFile">A file in the export's folder; it may be the input file.</param>
		/// <param name="parameters">The template's parameters by name, or null.</param>
		public XslTransformationData(string name, string description, string inputFile, string template, string outputFile,
			IDictionary<string, object> parameters, XsltExtensionObject[] extensionObjects)
		{
			this.Name = name;
			this.Description = description;
			this.InputFile = inputFile;
			this.Template = template;
			this.OutputFile = outputFile;
			this.Parameters = parameters;
			this.ExtensionObjects = extensionObjects;
		}

		public string Name { get; private set; }
		public string Description { get; private set; }
		public string InputFile { get; private set; }
		public string Template { get; private set; }
		public string OutputFile { get; private set; }
		public IDictionary<string, object> Parameters { get; private set; }
		public XsltExtensionObject[] ExtensionObjects { get; private set; }
	}

	/// <summary>An object whose methods a template calls under the namespace.</summary>
	public class XsltExtensionObject
	{
		public object ExtensionObject { get; set; }
		public string Namespace { get; set; }
	}

	/// <summary>
	/// The helper object of the shop's templates; no template shipped here calls it, so it has no
	/// members yet.
	/// </summary>
	public class BaseXslExtension
	{
	}
}
