using System.Linq;
using System.Xml;

using Artech.Architecture.Common.Objects;

namespace PuntoExe.Patterns.PXOAV
{
	/// <summary>
	/// Pattern settings of a model
	/// </summary>
	public class PXOAVSettings : KBObject
	{
		private XmlDocument m_Document = new XmlDocument();

		/// <summary>
		/// The model's settings; where it has none, they are created from the default settings
		/// and added to it
		/// </summary>
		public static PXOAVSettings Get(KBModel model)
		{
			PXOAVSettings settings = model.Objects.OfType<PXOAVSettings>().FirstOrDefault();
			if (settings == null)
			{
				settings = new PXOAVSettings();
				settings.Model = model;
				settings.m_Document.Load(typeof(PXOAVSettings).Assembly.GetManifestResourceStream("PXOAVSettings.xml"));
				model.Objects.Add(settings);
			}
			return settings;
		}

		/// <summary>
		/// Settings document
		/// </summary>
		public XmlDocument ToXmlDocument()
		{
			return m_Document;
		}
	}
}
