using System;
using System.IO;
using Quaretix.InShop.Designer;

namespace Quaretix.InShop.Modules
{
	/// <summary>
	/// Reports the program's errors: to a log file in the per-user folder and to standard error.
	/// </summary>
	public class ProtocolSender
	{
		private static readonly ProtocolSender instance = new ProtocolSender();

		public static ProtocolSender Instance
		{
			get { return instance; }
		}

		public void LogException(Exception exception, DesignerInfrastructure infrastructure)
		{
			string message = string.Format("{0:s} {1}", DateTime.Now, exception);
			Console.Error.WriteLine(message);
			if (infrastructure != null)
				File.AppendAllText(Path.Combine(infrastructure.DesignerPaths.LocalUser, "error.log"), message + Environment.NewLine);
		}
	}
}
