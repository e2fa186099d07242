/*
 * Maps a template name to a new template object. The class has only a private constructor and is
 * used through its static lookup. GetTemplateInstance compares the name exactly, so any other
 * spelling or letter case gets no template.
 */
using System;
using Artech.Helper;
using Artech.Architecture.Common;
using Artech.Architecture.Common.Collections;
using Artech.Architecture.Common.Objects;
using Artech.Architecture.Common.Properties;
using Artech.Architecture.Common.Descriptors;
using Artech.Packages.Patterns;
using Artech.Packages.Patterns.Objects;
using Artech.Genexus.Common;
using Artech.Genexus.Common.Objects;
using Artech.Genexus.Common.Parts;
using Artech.Genexus.Common.Parts.SDT;


namespace Artech.TemplateEngine
{
	/// <summary>
	/// Template creator class
	/// </summary>
	[Serializable]
	public class TemplatesClassesFactory
	{
		/// <summary>
		/// Private constructor
		/// </summary>
		private TemplatesClassesFactory() {}
	
		/// <summary>
		/// Template creator
		/// </summary>
		public static Template GetTemplateInstance(string templateName)
		{
			switch(templateName)
			{
				case "ValuesValidatePendingAttributeValueProcedureVariables": return new ValuesValidatePendingAttributeValueProcedureVariables();
				// Unknown names, including null, yield null rather than an exception, so callers
				// must check the result.
				default: return null;
			}
		}
	}
}
