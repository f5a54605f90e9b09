using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Quaretix.InShop.UserFilters;

namespace Quaretix.InShop.Designer
{
	/// <summary>
	/// The filters of every module, each listed by its module's GUID. They are kept as one XML
	/// string in the SQL config, read anew on each call and written at once on each save.
	/// </summary>
	public class FilterManager
	{
		/// <summary>
		/// Name of a new filter, followed by its number.
		/// </summary>
		public const string NEW_FILTER_NAME = "Filtr ";

		private const string SQL_CONFIG_SECTION = "Filters";
		private const string SQL_CONFIG_KEY = "Filters";

		private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<Filter>));

		private DesignerInfrastructure infrastructure;

		public FilterManager(DesignerInfrastructure infrastructure)
		{
			this.infrastructure = infrastructure;
		}

		public List<Filter> GetAllFilters(Guid moduleGuid)
		{
			return this.loadFilters().FindAll(item => item.ModuleGuid == moduleGuid);
		}

		/// <summary>
		/// The stored filter with the ID, or null.
		/// </summary>
		public Filter GetFilter(int id)
		{
			return this.loadFilters().Find(item => item.ID == id);
		}

		/// <summary>
		/// Replaces the stored filter with the same ID. A filter not stored yet (ID 0) gets the
		/// next free ID and is added.
		/// </summary>
		public void SaveFilter(Filter filter)
		{
			List<Filter> filters = this.loadFilters();
			int index = filters.FindIndex(item => item.ID == filter.ID);
			if (index > -1)
				filters[index] = filter;
			else
			{
				filter.ID = 1;
				foreach (Filter item in filters)
					filter.ID = Math.Max(filter.ID, item.ID + 1);
				filters.Add(filter);
			}

			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, filters);
			this.infrastructure.SQLConfig.WriteValue(SQL_CONFIG_SECTION, SQL_CONFIG_KEY, writer.ToString());
			this.infrastructure.SQLConfig.ApplyChanges();
		}

		/// <summary>
		/// The number for a new filter's name: one above the highest number among the names
		/// NEW_FILTER_NAME + number of the given filters, 1 when there is none.
		/// </summary>
		public static int GetIndexOfNewFilter(List<Filter> filters, DesignerInfrastructure infrastructure)
		{
			int index = 1;
			foreach (Filter filter in filters)
			{
				int number;
				if (filter.Name != null && filter.Name.StartsWith(NEW_FILTER_NAME)
					&& int.TryParse(filter.Name.Substring(NEW_FILTER_NAME.Length), out number))
					index = Math.Max(index, number + 1);
			}
			return index;
		}

		private List<Filter> loadFilters()
		{
			string filters = this.infrastructure.SQLConfig.ReadString(SQL_CONFIG_SECTION, SQL_CONFIG_KEY);
			if (string.IsNullOrEmpty(filters))
				return new List<Filter>();
			return (List<Filter>)serializer.Deserialize(new StringReader(filters));
		}
	}
}
