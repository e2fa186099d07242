using System.Xml;

namespace PuntoExe.Patterns.PXOAV
{
	/// <summary>
	/// Parameters of an instance element
	/// </summary>
	public class DktOAVParameters
	{
		/// <summary>
		/// True where the instance has a definition and the element asks for its id
		/// </summary>
		public bool HasDefinitionId { get; set; }

		public DktOAVParameters(PXOAVInstance instance, XmlNode element)
		{
			HasDefinitionId = instance.Definition != null && ((XmlElement)element).GetAttribute("HasDefinitionId") == "True";
		}
	}
}
