namespace Quaretix.InShop.Designer.Modules.Exchange
{
	/// <summary>
	/// The module's running instance: the infrastructure that the program created at its start.
	/// </summary>
	public static class InstanceInfo
	{
		private const string SQL_CONFIG_MODULE_SECTION = "Modules.Exchange";

		public static DesignerInfrastructure Infrastructure { get; set; }

		/// <summary>
		/// Section of the SQL config that holds the module's own values.
		/// </summary>
		public static string GetSQLConfigModuleSectionName()
		{
			return SQL_CONFIG_MODULE_SECTION;
		}
	}
}
