// Small working replacement for the tools library the pattern is built on: the general configuration and the variables writer.
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Artech.Genexus.Common;

namespace PuntoExe.Patterns.PXTools
{
	/// <summary>
	/// General configuration
	/// </summary>
	public static class GlobalConfigGeneral
	{
		public static XmlDocument Config;

		public static void FromXml(XmlDocument doc)
		{
			Config = doc;
		}
	}
}

namespace PuntoExe.Patterns.PXTools.Helper
{
	/// <summary>
	/// Variables of an object
	/// </summary>
	public static class Variables
	{
		/// <summary>
		/// The host's standard variables
		/// </summary>
		public static ObjectVariables StandardVariables()
		{
			ObjectVariables vars = new ObjectVariables();
			vars.AddCommon("Pgmname", "", eDBType.CHARACTER);
			vars.AddCommon("Pgmdesc", "", eDBType.CHARACTER);
			return vars;
		}
	}

	/// <summary>
	/// Variables list, written in the host's export format
	/// </summary>
	public class ObjectVariables
	{
		private List<string[]> m_Variables = new List<string[]>();

		public void AddBasedOnAttribute(string name, string description, string attribute)
		{
			m_Variables.Add(new string[] { name, description, "idBasedOn", "Attribute:" + attribute });
		}

		public void AddBasedOnDomain(string name, string description, string domain)
		{
			m_Variables.Add(new string[] { name, description, "idBasedOn", "Domain:" + domain });
		}

		public void AddCommon(string name, string description, eDBType type)
		{
			m_Variables.Add(new string[] { name, description, "ATTCUSTOMTYPE", type == eDBType.BOOLEAN ? "bas:Boolean" : "bas:Character" });
		}

		/// <summary>
		/// The variables in the order they were added, one element each
		/// </summary>
		public string ToKMW()
		{
			StringWriter text = new StringWriter();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.ConformanceLevel = ConformanceLevel.Fragment;
			using (XmlWriter writer = XmlWriter.Create(text, settings))
			{
				foreach (string[] variable in m_Variables)
				{
					writer.WriteStartElement("Variable");
					writer.WriteAttributeString("Name", variable[0]);
					writer.WriteStartElement("Properties");
					WriteProperty(writer, "Name", variable[0]);
					if (variable[1] != "")
						WriteProperty(writer, "Description", variable[1]);
					WriteProperty(writer, variable[2], variable[3]);
					writer.WriteEndElement();
					writer.WriteEndElement();
				}
			}
			return text.ToString();
		}

		private static void WriteProperty(XmlWriter writer, string name, string value)
		{
			writer.WriteStartElement("Property");
			writer.WriteElementString("Name", name);
			writer.WriteElementString("Value", value);
			writer.WriteEndElement();
		}
	}
}
