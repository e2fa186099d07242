/*
 * Generates the Variables part text for a pattern instance. RenderCode writes a Part element whose
 * body is a variable list built from the instance's settings, its definition and its parent
 * transaction. Inputs come through a property table keyed "Object", "Part", "Instance" and
 * "Element", and the typed properties only read and write that table. Instance and Element must be
 * set before RenderCode runs. Directory, language, description and target language live in static
 * fields, so setting them on one object changes them for all.
 */
using System;
using System.IO;
using System.Xml;

using Artech.TemplateEngine;
using Artech.Helper;
using Artech.Architecture.Common;
using Artech.Architecture.Common.Objects;
using Artech.Architecture.Common.Properties;
using Artech.Architecture.Common.Descriptors;
using Artech.Packages.Patterns;
using Artech.Packages.Patterns.Objects;
using Artech.Genexus.Common;
using Artech.Genexus.Common.Objects;
using Artech.Genexus.Common.Parts;
using Artech.Genexus.Common.Parts.SDT;

using PuntoExe.Patterns.PXOAV;
using PuntoExe.Patterns.PXOAV.Helpers;
using PuntoExe.Patterns.PXTools.Helper;
using PuntoExe.Patterns.PXTools;

namespace Artech.TemplateEngine
{
	[Serializable]
	public class ValuesValidatePendingAttributeValueProcedureVariables : Template, ITemplateInterface, ITemplateInfoInterface, IMainTemplateInterface
	{
		/// <summary>
		/// These four static fields back DirectoryName, LanguageString, Description and
		/// TargetLanguage, so a value set through any instance is seen by every instance.
		/// </summary>
		private static string myDirectoryName = @"P:\Patterns\PuntoExe\5.0\for XTilo\DktCompiler\PXOAV\";
		public static string myLanguageString = @"C#";
		public static string myDescription = @"Selection Web Form";
		public static string myTargetLanguage = @"GX";
    
	
		/// <summary>
		/// Properties collection
		/// </summary>
		protected PropertyTable m_Properties = CreatePropertiesTable();

		/// <summary>
		/// Default constructor
		/// </summary>
		public ValuesValidatePendingAttributeValueProcedureVariables()
		{
		}

		/// <summary>
		/// Main template flag
		/// </summary>
		public virtual bool IsMainTemplate
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Template directory name
		/// </summary>
		public virtual string DirectoryName
		{
			get
			{
				return myDirectoryName;
			}
			set
			{
				myDirectoryName=value;
			}
		}
        
		/// <summary>
		/// Language name
		/// </summary>
		public virtual string LanguageString
		{
			get
			{
				return myLanguageString;
			}
			set
			{
				myLanguageString = value;
			}
		}
        
		/// <summary>
		/// Description
		/// </summary>
		public virtual string Description
		{
			get
			{
				return myDescription;
			}
			set
			{
				myDescription = value;
			}
		}

		/// <summary>
		/// Target language
		/// </summary>
		public virtual string TargetLanguage
		{
			get
			{
				return myTargetLanguage;
			}
			set
			{
				myTargetLanguage = value;
			}
		}

		/// <summary>
		/// Template properties table
		/// </summary>
		public virtual Artech.Helper.PropertyTable PropertiesObject
		{
			get
			{
				return m_Properties;
			}
			set
			{
				m_Properties = value;
			}
		}
    
		// Object
		[System.ComponentModel.Description("")]
		public virtual Artech.Architecture.Common.Objects.KBObject Object
		{
			get
			{
				// The key must match the spec name in CreatePropertiesTable, and the cast throws
				// if a value of another type was stored under it.
				return (Artech.Architecture.Common.Objects.KBObject)m_Properties["Object"];
			}
			set
			{
				m_Properties["Object"] = value;
			}
		}

		// Part
		[System.ComponentModel.Description("")]
		public virtual Artech.Architecture.Common.Objects.KBObjectPart Part
		{
			get
			{
				return (Artech.Architecture.Common.Objects.KBObjectPart)m_Properties["Part"];
			}
			set
			{
				m_Properties["Part"] = value;
			}
		}

		// Instance
		[System.ComponentModel.Description("")]
		public virtual Artech.Packages.Patterns.Objects.PatternInstance Instance
		{
			get
			{
				return (Artech.Packages.Patterns.Objects.PatternInstance)m_Properties["Instance"];
			}
			set
			{
				m_Properties["Instance"] = value;
			}
		}

		// Element
		[System.ComponentModel.Description("")]
		public virtual Artech.Packages.Patterns.Objects.PatternInstanceElement Element
		{
			get
			{
				return (Artech.Packages.Patterns.Objects.PatternInstanceElement)m_Properties["Element"];
			}
			set
			{
				m_Properties["Element"] = value;
			}
		}

		/// <summary>
		/// Empty properties table initializer
		/// </summary>
		public virtual void CreateEmptyPropertiesTable()
		{
			// Replaces the whole table, so values set through the old table are no longer read by
			// the Object, Part, Instance and Element properties.
			m_Properties = CreatePropertiesTable();
		}

		/// <summary>
		/// Renders the template output
		/// </summary>
		public virtual void RenderCode(TextWriter writer)
		{
			// Opens the Part element with the Variables part type as its type attribute; the
			// matching close tag is written at the end.
			Write(writer, @"<Part type=""");
			Write(writer, Artech.Genexus.Common.PartType.Variables);
			Write(writer, "\">\r\n");
			// Instance must be set here: it is loaded as the instance data, and its Model supplies
			// the settings.
			PXOAVInstance oavInstance = PXOAVInstance.Load(Instance);
			PXOAVSettings oavSettings = PXOAVSettings.Get(Instance.Model);
			// Both global configurations are loaded from the model settings before any
			// GlobalOAVConfig.Config lookup below.
			GlobalOAVConfig.FromXml(oavSettings);
			GlobalConfigGeneral.FromXml(oavSettings.ToXmlDocument());
			
			// Element.InternalPath is used as an XPath query on the instance's pattern part XML to
			// find this element's node, which goes with the loaded instance into the parameters.
			XmlDocument doc = Instance.PatternPart.ToXmlDocument();
			XmlNode PXOAVElement = doc.SelectSingleNode(Element.InternalPath);

			DktOAVParameters dktParameters = new DktOAVParameters(oavInstance, PXOAVElement);

			// Starts from the standard variable set, and every later step adds to this same
			// collection.
			ObjectVariables vars = Variables.StandardVariables();

			Transaction trn = oavInstance.Values.ParentTransaction;
			
			string prefix = null;
			string definitionSDT = null;
			string definitionIdAttribute = null;
			
			// Without a Definition, prefix and both derived names stay null. With one, the names
			// are chained: the definition attributes name is derived from the prefix, and the
			// definition id name is derived from that result.
			if (oavInstance.Definition != null)
			{
				prefix = oavInstance.Definition.AttributesPrefix;
				definitionSDT = GlobalOAVConfig.Config.Suffix("DefinitionAttributes", prefix);
				definitionIdAttribute = GlobalOAVConfig.Config.Suffix("DefinitionId", definitionSDT);
			}

			// Two variables are based on system attributes named by the configuration, Show is
			// based on a domain, and Load is a plain boolean.
			vars.AddBasedOnAttribute("OAVAttributeId", "", GlobalOAVConfig.Config.SystemAttribute("OAVAttributeId"));
			vars.AddBasedOnAttribute("OAVAttributeReferentialIntegrity", "", GlobalOAVConfig.Config.SystemAttribute("OAVAttributeReferentialIntegrity"));
			vars.AddBasedOnDomain("Show", "", "OAVShow");
			vars.AddCommon("Load", "", Artech.Genexus.Common.eDBType.BOOLEAN);
			
			// The definition id variable uses the same derived name for its own name and its base
			// attribute, and is added only when the parameters report a definition id.
			if (dktParameters.HasDefinitionId)
				vars.AddBasedOnAttribute(definitionIdAttribute, "", definitionIdAttribute);
	
			// Runs after the fixed variables are in place, with the parent transaction and the
			// same collection.
			GlobalOAV.VariablesTrnKeys(trn, vars);
			
			// The whole collection is written as one block, followed by the close tag that matches
			// the opening written at the start.
			Write(writer, vars.ToKMW());
			Write(writer, "\r\n");
			Write(writer, "</Part>\r\n\r\n\r\n");
		}
		
		/// <summary>
		/// Release domain resources
		/// </summary>
		public virtual void DisposeDomain()
		{
		}

		/// <summary>
		/// Properties table creator
		/// </summary>
		private static Artech.Helper.PropertyTable CreatePropertiesTable()
		{
			// Declares one spec per input, with names matching the keys used by the Object, Part,
			// Instance and Element properties and types matching their casts.
			Artech.Helper.PropertyTable table = new Artech.Helper.PropertyTable();
			Artech.Helper.PropertySpec spec = null;
			spec = new Artech.Helper.PropertySpec("Object", typeof(Artech.Architecture.Common.Objects.KBObject), "", "");
			table.Properties.Add(spec);
			spec = new Artech.Helper.PropertySpec("Part", typeof(Artech.Architecture.Common.Objects.KBObjectPart), "", "");
			table.Properties.Add(spec);
			spec = new Artech.Helper.PropertySpec("Instance", typeof(Artech.Packages.Patterns.Objects.PatternInstance), "", "");
			table.Properties.Add(spec);
			spec = new Artech.Helper.PropertySpec("Element", typeof(Artech.Packages.Patterns.Objects.PatternInstanceElement), "", "");
			table.Properties.Add(spec);
			return table;
		}
	
	}
}
