using System.Xml;

using Artech.Packages.Patterns.Objects;
using Artech.Genexus.Common.Objects;

namespace PuntoExe.Patterns.PXOAV
{
	/// <summary>
	/// OAV pattern instance, read from the instance's part
	/// </summary>
	public class PXOAVInstance
	{
		/// <summary>
		/// Values settings
		/// </summary>
		public PXOAVValues Values { get; set; }

		/// <summary>
		/// Definition settings, null where the part has no Definition element
		/// </summary>
		public PXOAVDefinition Definition { get; set; }

		/// <summary>
		/// Reads the instance's part
		/// </summary>
		public static PXOAVInstance Load(PatternInstance instance)
		{
			XmlElement oav = instance.PatternPart.ToXmlDocument().DocumentElement;
			PXOAVInstance oavInstance = new PXOAVInstance();
			oavInstance.Values = new PXOAVValues();
			oavInstance.Values.ParentTransaction = Transaction.Get(instance.Model, oav["Values"].GetAttribute("ParentTransaction"));
			if (oav["Definition"] != null)
			{
				oavInstance.Definition = new PXOAVDefinition();
				oavInstance.Definition.AttributesPrefix = oav["Definition"].GetAttribute("AttributesPrefix");
			}
			return oavInstance;
		}
	}

	/// <summary>
	/// Values element of the instance
	/// </summary>
	public class PXOAVValues
	{
		public Transaction ParentTransaction { get; set; }
	}

	/// <summary>
	/// Definition element of the instance
	/// </summary>
	public class PXOAVDefinition
	{
		public string AttributesPrefix { get; set; }
	}
}
