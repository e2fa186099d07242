// Plays the host's part: builds a model from a knowledge base file and renders a template of it.
using System;
using System.Xml;
using Artech.Architecture.Common.Objects;
using Artech.Genexus.Common.Objects;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;

/// <summary>
/// Renders a template: Example KB_FILE TEMPLATE_NAME ELEMENT_PATH
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		XmlDocument kb = new XmlDocument();
		kb.Load(args[0]);
		KBModel model = new KBModel();
		foreach (XmlElement node in kb.SelectNodes("/KB/Transaction"))
		{
			Transaction trn = new Transaction { Name = node.GetAttribute("Name"), Model = model };
			trn.PrimaryKey.AddRange(node.GetAttribute("Key").Split(','));
			model.Objects.Add(trn);
		}
		PatternInstance instance = new PatternInstance { Model = model, PatternPart = new KBObjectPart { Xml = kb.SelectSingleNode("/KB/Instance/*").OuterXml } };

		Template template = TemplatesClassesFactory.GetTemplateInstance(args[1]);
		if (template == null)
		{
			Console.Error.WriteLine("No template named " + args[1]);
			return 1;
		}
		ITemplateInterface host = (ITemplateInterface)template;
		host.PropertiesObject["Instance"] = instance;
		host.PropertiesObject["Element"] = new PatternInstanceElement { InternalPath = args[2] };
		host.RenderCode(Console.Out);
		return 0;
	}
}
