// Plain stand-in for the host IDE's SDK: only the members the templates use, so they build and run outside the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Artech.TemplateEngine
{
	/// <summary>
	/// Base class of the templates
	/// </summary>
	[Serializable]
	public class Template
	{
		/// <summary>
		/// Writes the value's text
		/// </summary>
		protected void Write(TextWriter writer, object value)
		{
			writer.Write(value);
		}
	}

	/// <summary>
	/// What the host calls on a template
	/// </summary>
	public interface ITemplateInterface
	{
		Artech.Helper.PropertyTable PropertiesObject { get; set; }
		void CreateEmptyPropertiesTable();
		void RenderCode(TextWriter writer);
		void DisposeDomain();
	}

	/// <summary>
	/// Template information
	/// </summary>
	public interface ITemplateInfoInterface
	{
		string DirectoryName { get; set; }
		string LanguageString { get; set; }
		string Description { get; set; }
		string TargetLanguage { get; set; }
	}

	/// <summary>
	/// Main template flag
	/// </summary>
	public interface IMainTemplateInterface
	{
		bool IsMainTemplate { get; }
	}
}

namespace Artech.Helper
{
	/// <summary>
	/// Property description
	/// </summary>
	public class PropertySpec
	{
		public PropertySpec(string name, Type type, string category, string description)
		{
		}
	}

	/// <summary>
	/// Property descriptions
	/// </summary>
	public class PropertyBag
	{
		public List<PropertySpec> Properties { get; } = new List<PropertySpec>();
	}

	/// <summary>
	/// Property values by name
	/// </summary>
	public class PropertyTable : PropertyBag
	{
		private Dictionary<string, object> m_Values = new Dictionary<string, object>();

		/// <summary>
		/// The key's value, or null where it holds none
		/// </summary>
		public object this[string key]
		{
			get
			{
				return m_Values.GetValueOrDefault(key);
			}
			set
			{
				m_Values[key] = value;
			}
		}
	}
}

namespace Artech.Architecture.Common.Objects
{
	/// <summary>
	/// Knowledge base model
	/// </summary>
	public class KBModel
	{
		public List<KBObject> Objects { get; } = new List<KBObject>();
	}

	/// <summary>
	/// Object of a model
	/// </summary>
	public class KBObject
	{
		public string Name { get; set; }
		public KBModel Model { get; set; }
	}

	/// <summary>
	/// Part of an object, held as XML text
	/// </summary>
	public class KBObjectPart
	{
		public string Xml { get; set; }

		public XmlDocument ToXmlDocument()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Xml);
			return doc;
		}
	}
}

namespace Artech.Packages.Patterns.Objects
{
	/// <summary>
	/// Pattern instance, whose part holds the instance's XML
	/// </summary>
	public class PatternInstance : Artech.Architecture.Common.Objects.KBObject
	{
		public Artech.Architecture.Common.Objects.KBObjectPart PatternPart { get; set; }
	}

	/// <summary>
	/// Element of a pattern instance
	/// </summary>
	public class PatternInstanceElement
	{
		public string InternalPath { get; set; }
	}
}

namespace Artech.Genexus.Common
{
	/// <summary>
	/// Part type ids
	/// </summary>
	public static class PartType
	{
		public static readonly Guid Variables = new Guid("e4c4ade7-53f0-4a56-bdfd-843735b66f47");
	}

	/// <summary>
	/// Data types
	/// </summary>
	public enum eDBType
	{
		BOOLEAN,
		CHARACTER
	}
}

namespace Artech.Genexus.Common.Objects
{
	/// <summary>
	/// Transaction with its key attributes in order
	/// </summary>
	public class Transaction : Artech.Architecture.Common.Objects.KBObject
	{
		public List<string> PrimaryKey { get; } = new List<string>();

		/// <summary>
		/// The model's transaction of that name, or null
		/// </summary>
		public static Transaction Get(Artech.Architecture.Common.Objects.KBModel model, string name)
		{
			return model.Objects.OfType<Transaction>().FirstOrDefault(trn => trn.Name == name);
		}
	}
}

namespace Artech.Architecture.Common.Collections {}
namespace Artech.Architecture.Common.Properties {}
namespace Artech.Architecture.Common.Descriptors {}
namespace Artech.Genexus.Common.Parts.SDT {}
