using System.Collections.Generic;
using Garvaren.Common.Collections;

namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Provides a flat list of all parameters of a category and of its child categories, found by
	/// name.
	/// </summary>
	public class ParametersAllCollection : NamedConstantCollection<Parameter, string>
	{
		internal ParametersAllCollection(ParameterCategory parent)
		{
			List<Parameter> parameters = new List<Parameter>();
			// Depth first: the parameters of a category come before those of its subcategories.
			AddParams(parent, parameters);
			this.Objects = parameters.ToArray();
		}

		internal ParametersAllCollection()
		{
		}

		private static void AddParams(ParameterCategory cat, List<Parameter> parameters)
		{
			foreach (Parameter p in cat)
			{
				parameters.Add(p);
			}
			foreach (ParameterCategory subcat in cat.Categories)
			{
				AddParams(subcat, parameters);
			}
		}

		internal void InvalidateCache()
		{
			foreach (Parameter p in this)
			{
				p.InvalidateCache();
			}
		}
	}
}
