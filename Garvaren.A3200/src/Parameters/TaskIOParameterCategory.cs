/*
 * Builds the "I/O" group of three integer task parameters. init fetches each one by name from the
 * creator for the context key, then registers them with the base class with no child groups.
 */
using Garvaren.A3200.Parameters;

namespace Garvaren.A3200.Parameters
{  
	public class TaskIOParameterCategory : ParameterCategory
	{
		private TypedParameter<int> SoftwareESTOPInput_;
		private TypedParameter<int> FeedholdInput_;
		private TypedParameter<int> FeedholdSetup_;

		internal TaskIOParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);

			
		}

		internal override void init(IParameterCreator creator, int contextKey)
		{
			SoftwareESTOPInput_ = (TypedParameter<int>)creator.CreateTask("SoftwareESTOPInput", contextKey);
			FeedholdInput_ = (TypedParameter<int>)creator.CreateTask("FeedholdInput", contextKey);
			FeedholdSetup_ = (TypedParameter<int>)creator.CreateTask("FeedholdSetup", contextKey);
			
			// Must follow the assignments, because the array reads the fields through the
			// properties.
			init("I/O", new ParameterCategory[]{}, new Parameter[]{SoftwareESTOPInput, FeedholdInput, FeedholdSetup});
		}

		public TypedParameter<int> SoftwareESTOPInput
		{
		        get {return SoftwareESTOPInput_;}
		}

		public TypedParameter<int> FeedholdInput
		{
		        get {return FeedholdInput_;}
		}

		public TypedParameter<int> FeedholdSetup
		{
		        get {return FeedholdSetup_;}
		}
	}
}
