using System;

namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// Describes how a parameter category is published.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class CategoryAttribute : Attribute
	{
		/// <summary>
		/// Gets or sets whether the category is left out of the generated API.
		/// </summary>
		public bool NonGenAPI { get; set; }

		/// <summary>
		/// Gets or sets whether the category is stored in the parameter file.
		/// </summary>
		public bool ParamFile { get; set; }
	}

	/// <summary>
	/// Describes how a parameter property is published.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal sealed class ParameterAttribute : Attribute
	{
		/// <summary>
		/// Gets or sets whether the parameter has a range.
		/// </summary>
		public bool Range { get; set; }
	}

	/// <summary>
	/// Marks a member whose value may be set through a configuration.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal sealed class ConfigurationAllowedAttribute : Attribute
	{
	}
}
