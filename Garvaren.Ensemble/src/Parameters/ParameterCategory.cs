/*
 * Groups parameters into a named category that can also hold nested categories, and hands its
 * parameter array to the base collection through Objects. Subclasses start from the parameterless
 * constructor and override the creator-based init, and the overrides finish by calling the
 * three-argument init.
 */
namespace Garvaren.Ensemble.Parameters {
	using System.Collections.Generic;
	using System.Linq;
	using Properties;
	using Garvaren.Common;
	using Garvaren.Common.Collections;

	public class ParameterCategory: NamedConstantCollection<Parameter, string>, INamed<string> {
		static public ParameterCategory Create<TType>(IEnumerable<TType> parameters) where TType : Parameter {
			// The List copy takes a snapshot of the sequence, so later changes to the source do
			// not reach the category. The TType[] it produces is passed as Parameter[] through
			// array covariance.
			return new ParameterCategory(Resources.ParameterCategoryName_UserDefined, new ParameterCategory[0], new List<TType>(parameters).ToArray());
			}

		NamedConstantCollection<ParameterCategory, string> categories = new NamedConstantCollection<ParameterCategory, string>(new ParameterCategory[0]);
		Parameter[] parameters = new Parameter[0];
		ParametersAllCollection all = new ParametersAllCollection();
		string name = Resources.ErrorText;
		internal ParameterCategory(string name, ParameterCategory[] categories, Parameter[] parameters) {
			init(name, categories, parameters);
			}
		internal ParameterCategory() {
			}

		internal void init(string name, ParameterCategory[] categories, Parameter[] parameters) {
			this.name = name;
			this.categories = new NamedConstantCollection<ParameterCategory, string>(categories);
			this.parameters = parameters;
			// Built last, so it is constructed from this instance only after name, categories and
			// parameters are assigned.
			all = new ParametersAllCollection(this);
			}
		public string Name { get { return name; } }
		public NamedConstantCollection<ParameterCategory, string> Categories { get { return categories; } }
		public ParametersAllCollection All { get { return all; } }

		protected override Parameter[] Objects {
			get {
				return parameters;
				}
			set {
				parameters = value;
				}
			}
		internal virtual void init(IParameterCreator creator, int index) {
			}
		}
	}
