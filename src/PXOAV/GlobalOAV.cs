using Artech.Genexus.Common.Objects;
using PuntoExe.Patterns.PXTools.Helper;

namespace PuntoExe.Patterns.PXOAV.Helpers
{
	/// <summary>
	/// Pattern helpers
	/// </summary>
	public static class GlobalOAV
	{
		/// <summary>
		/// Adds a variable for each key attribute of the transaction, in order
		/// </summary>
		public static void VariablesTrnKeys(Transaction trn, ObjectVariables vars)
		{
			foreach (string key in trn.PrimaryKey)
				vars.AddBasedOnAttribute(key, "", key);
		}
	}
}
