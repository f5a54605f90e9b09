using System;
using System.Windows.Forms;
using Quaretix.InShop.Designer.GUI.Dialogs;
using Quaretix.InShop.UserFilters;

namespace Quaretix.InShop.Designer
{
	/// <summary>
	/// Opens the filter editor on a new or a stored filter of a module.
	/// </summary>
	public static class FilterEditHelper
	{
		/// <summary>
		/// A new filter of the module named with the index, saved by the shared FilterManager on
		/// OK; null on Cancel.
		/// </summary>
		public static Filter CreateFilter(DesignerInfrastructure infrastructure, Guid moduleGuid, int index)
		{
			Filter filter = new Filter();
			filter.ModuleGuid = moduleGuid;
			filter.Name = FilterManager.NEW_FILTER_NAME + index;
			if (!EditFilter(infrastructure, moduleGuid, filter))
				return null;

			((FilterManager)infrastructure.GetObjectFromHashtable(DesignerInfrastructure.ObjectIdentifier.FilterManager)).SaveFilter(filter);
			return filter;
		}

		/// <summary>
		/// True on OK, when the filter holds the edited name and conditions; the caller saves it.
		/// </summary>
		public static bool EditFilter(DesignerInfrastructure infrastructure, Guid moduleGuid, Filter filter)
		{
			using (FilterEditDialog dialog = new FilterEditDialog(filter))
			{
				return dialog.ShowDialog() == DialogResult.OK;
			}
		}
	}
}
