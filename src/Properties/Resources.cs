/*
 * Each getter builds a new blank 16×16 bitmap on every read, so all six images look alike and each
 * caller gets its own instance.
 */
using System.Drawing;

namespace Quaretix.InShop.Designer.Modules.Exchange.Properties
{
	/// <summary>
	/// The module's images: blank placeholders of icon size, made for each use.
	/// </summary>
	internal static class Resources
	{
		internal static Bitmap Always
		{
			get { return createPlaceholder(); }
		}

		internal static Bitmap None
		{
			get { return createPlaceholder(); }
		}

		internal static Bitmap OnlyNew
		{
			get { return createPlaceholder(); }
		}

		internal static Bitmap NotEmpty
		{
			get { return createPlaceholder(); }
		}

		internal static Bitmap AddFilter
		{
			get { return createPlaceholder(); }
		}

		internal static Bitmap EditFilter
		{
			get { return createPlaceholder(); }
		}

		private static Bitmap createPlaceholder()
		{
			// Nothing caches it, so every read allocates a new bitmap.
			return new Bitmap(16, 16);
		}
	}
}
