/*
 * Tests the template registered under the long name by rendering it against a small model holding
 * one Product transaction and comparing the text it writes. The expected output opens a Part with
 * the Variables part type id, lists two standard variables and four fixed ones, adds a definition
 * id variable only in some cases, and ends with one variable per key attribute in key order.
 */
using System.IO;
using Artech.Architecture.Common.Objects;
using Artech.Genexus.Common.Objects;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;
using Xunit;

public class TemplateTests
{
	const string Name = "ValuesValidatePendingAttributeValueProcedureVariables";

	/// <summary>
	/// Builds a model holding only a Product transaction with the given keys, wraps the part in an
	/// OAV root, points the element at /OAV/Values and returns everything the template writes.
	/// </summary>
	static string Render(string part, params string[] keys)
	{
		KBModel model = new KBModel();
		Transaction trn = new Transaction { Name = "Product" };
		trn.PrimaryKey.AddRange(keys);
		model.Objects.Add(trn);
		ITemplateInterface template = (ITemplateInterface)TemplatesClassesFactory.GetTemplateInstance(Name);
		template.PropertiesObject["Instance"] = new PatternInstance { Model = model, PatternPart = new KBObjectPart { Xml = "<OAV>" + part + "</OAV>" } };
		template.PropertiesObject["Element"] = new PatternInstanceElement { InternalPath = "/OAV/Values" };
		StringWriter writer = new StringWriter();
		template.RenderCode(writer);
		return writer.ToString();
	}

	/// <summary>
	/// Expected text of one variable with an empty description: the Name property, then a single
	/// other property, as ToKMW writes it.
	/// </summary>
	static string Variable(string name, string property, string value)
	{
		return "<Variable Name=\"" + name + "\"><Properties><Property><Name>Name</Name><Value>" + name + "</Value></Property><Property><Name>" + property + "</Name><Value>" + value + "</Value></Property></Properties></Variable>";
	}

	[Fact]
	public void LooksTemplateUpByExactName()
	{
		Assert.IsType<ValuesValidatePendingAttributeValueProcedureVariables>(TemplatesClassesFactory.GetTemplateInstance(Name));
		// Lookup is case-sensitive, so the lowercased name finds nothing.
		Assert.Null(TemplatesClassesFactory.GetTemplateInstance(Name.ToLower()));
	}

	[Fact]
	public void RendersVariablesWithDefinitionIdAndKeys()
	{
		// With prefix Prod the id variable is ProdDefinitionAttributesId; ProductId then LineId
		// follow in key order.
		string output = Render("<Definition AttributesPrefix=\"Prod\" /><Values ParentTransaction=\"Product\" HasDefinitionId=\"True\" />", "ProductId", "LineId");
		Assert.Equal("<Part type=\"e4c4ade7-53f0-4a56-bdfd-843735b66f47\">\r\n"
			+ Variable("Pgmname", "ATTCUSTOMTYPE", "bas:Character")
			+ Variable("Pgmdesc", "ATTCUSTOMTYPE", "bas:Character")
			+ Variable("OAVAttributeId", "idBasedOn", "Attribute:OAVAttributeId")
			+ Variable("OAVAttributeReferentialIntegrity", "idBasedOn", "Attribute:OAVAttributeReferentialIntegrity")
			+ Variable("Show", "idBasedOn", "Domain:OAVShow")
			+ Variable("Load", "ATTCUSTOMTYPE", "bas:Boolean")
			+ Variable("ProdDefinitionAttributesId", "idBasedOn", "Attribute:ProdDefinitionAttributesId")
			+ Variable("ProductId", "idBasedOn", "Attribute:ProductId")
			+ Variable("LineId", "idBasedOn", "Attribute:LineId")
			+ "\r\n</Part>\r\n\r\n\r\n", output);
	}

	/// <summary>
	/// With no Definition element, or with HasDefinitionId False, no id variable is written, so
	/// Load is followed directly by the key variable.
	/// </summary>
	[Theory]
	[InlineData("<Values ParentTransaction=\"Product\" HasDefinitionId=\"True\" />")]
	[InlineData("<Definition AttributesPrefix=\"Prod\" /><Values ParentTransaction=\"Product\" HasDefinitionId=\"False\" />")]
	public void LeavesDefinitionIdOut(string part)
	{
		string output = Render(part, "ProductId");
		Assert.DoesNotContain("DefinitionAttributesId", output);
		Assert.EndsWith(Variable("Load", "ATTCUSTOMTYPE", "bas:Boolean") + Variable("ProductId", "idBasedOn", "Attribute:ProductId") + "\r\n</Part>\r\n\r\n\r\n", output);
	}
}
