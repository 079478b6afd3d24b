namespace Garvaren.A3200.Parameters
{
	using Garvaren.Common;
	using Garvaren.Common.Collections;

	/// <summary>
	/// A named node in the parameter tree: it holds child categories and its own parameters, and
	/// enumerating it yields only its own parameters, never those of child categories.
	/// </summary>
	public class ParameterCategory : NamedConstantCollection<Parameter, string>, INamed<string>
	{
		private NamedConstantCollection<ParameterCategory, string> categories = new NamedConstantCollection<ParameterCategory, string>(new ParameterCategory[0]);
		private Parameter[] parameters = new Parameter[0];
		private ParametersAllCollection all = new ParametersAllCollection();
		private string name;

		/// <summary>
		/// Used by subclasses that build their children before calling init.
		/// </summary>
		internal ParameterCategory()
		{
		}

		/// <summary>
		/// Replaces name, children and parameters together, and rebuilds All from the new state.
		/// </summary>
		internal void init(string name, ParameterCategory[] categories, Parameter[] parameters)
		{
			this.name = name;
			this.categories = new NamedConstantCollection<ParameterCategory, string>(categories);
			this.parameters = parameters;
			all = new ParametersAllCollection(this);
		}

		/// <summary>
		/// Gets the name of this category.
		/// </summary>
		public string Name { get { return name; } }

		/// <summary>
		/// Gets the child categories of this category.
		/// </summary>
		public NamedConstantCollection<ParameterCategory, string> Categories { get { return categories; } }

		/// <summary>
		/// Gets every parameter of this category and of its child categories.
		/// </summary>
		public ParametersAllCollection All { get { return all; } }

		protected override Parameter[] Objects
		{
			get { return parameters; }
			set { parameters = value; }
		}

		/// <summary>
		/// Hook for subclasses to create their parameters from a creator.
		/// </summary>
		internal virtual void init(IParameterCreator creator, int contextKey)
		{
		}
	}
}
