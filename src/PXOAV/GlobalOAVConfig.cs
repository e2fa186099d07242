using System.Xml;

namespace PuntoExe.Patterns.PXOAV.Helpers
{
	/// <summary>
	/// Pattern configuration, read from the settings
	/// </summary>
	public class GlobalOAVConfig
	{
		/// <summary>
		/// Current configuration
		/// </summary>
		public static GlobalOAVConfig Config;

		private XmlElement m_Settings;

		/// <summary>
		/// Makes the settings the current configuration
		/// </summary>
		public static void FromXml(PXOAVSettings settings)
		{
			Config = new GlobalOAVConfig();
			Config.m_Settings = settings.ToXmlDocument().DocumentElement;
		}

		/// <summary>
		/// The name followed by the key's suffix
		/// </summary>
		public string Suffix(string key, string name)
		{
			return name + m_Settings["Suffixes"].GetAttribute(key);
		}

		/// <summary>
		/// The key's system attribute name
		/// </summary>
		public string SystemAttribute(string key)
		{
			return m_Settings["SystemAttributes"].GetAttribute(key);
		}
	}
}
