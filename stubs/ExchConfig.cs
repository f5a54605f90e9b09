// Stand-in for the data-exchange engine's configuration of an export schema: the settings that the
// schema gives one of its entities.
using System.Xml;

namespace Quaretix.InShop.BusinessLayer.DataExchangeConfig
{
	public class ExchConfig
	{
		private XmlElement entity;

		/// <param name="entityName">An element under the schema's root.</param>
		public ExchConfig(XmlDocument schema, string entityName)
		{
			this.entity = schema.DocumentElement[entityName];
		}

		/// <summary>
		/// Whether the schema marks the entity as bound (attribute Bind="true"); all records of a
		/// bound entity are exported.
		/// </summary>
		public bool Bind
		{
			get { return this.entity.GetAttribute("Bind") == "true"; }
		}
	}
}
