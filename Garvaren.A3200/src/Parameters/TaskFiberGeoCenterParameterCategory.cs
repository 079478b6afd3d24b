/*
 * Builds the "Geo Center" group of twelve task parameters, with no child groups. init asks the
 * creator for each parameter by name under the context key and stores it. It then passes the
 * display name and the parameter list to the base class. The constructor calls init, so the group
 * is complete once constructed, and the properties just return the stored objects.
 */
using Garvaren.A3200.Parameters;

namespace Garvaren.A3200.Parameters
{  
	public class TaskFiberGeoCenterParameterCategory : ParameterCategory
	{
		private TypedParameter<double> GCScanSize_;
		private TypedParameter<double> GCScanIncrement_;
		private TypedParameter<int> GCScanLines_;
		private TypedParameter<double> GCEdgeValue_;
		private TypedParameter<int> GCAxis1_;
		private TypedParameter<int> GCAxis2_;
		private TypedParameter<int> GCInputMode_;
		private TypedParameter<int> GCInputChannelNum_;
		private TypedParameter<int> GCInvertSearch_;
		private TypedParameter<int> GCSingleRasterMode_;
		private TypedParameter<int> GCMotionType_;
		private TypedParameter<int> GCDelayTime_;

		internal TaskFiberGeoCenterParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);

			
		}

		/// <summary>
		/// Types are mixed rather than grouped: GCScanLines is an integer placed between the double
		/// scan size, increment and edge value. Each cast must therefore stay paired with its own
		/// name, or construction throws InvalidCastException.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			GCScanSize_ = (TypedParameter<double>)creator.CreateTask("GCScanSize", contextKey);
			GCScanIncrement_ = (TypedParameter<double>)creator.CreateTask("GCScanIncrement", contextKey);
			GCScanLines_ = (TypedParameter<int>)creator.CreateTask("GCScanLines", contextKey);
			GCEdgeValue_ = (TypedParameter<double>)creator.CreateTask("GCEdgeValue", contextKey);
			GCAxis1_ = (TypedParameter<int>)creator.CreateTask("GCAxis1", contextKey);
			GCAxis2_ = (TypedParameter<int>)creator.CreateTask("GCAxis2", contextKey);
			GCInputMode_ = (TypedParameter<int>)creator.CreateTask("GCInputMode", contextKey);
			GCInputChannelNum_ = (TypedParameter<int>)creator.CreateTask("GCInputChannelNum", contextKey);
			GCInvertSearch_ = (TypedParameter<int>)creator.CreateTask("GCInvertSearch", contextKey);
			// The raster mode, motion type and delay time are all read as integers.
			GCSingleRasterMode_ = (TypedParameter<int>)creator.CreateTask("GCSingleRasterMode", contextKey);
			GCMotionType_ = (TypedParameter<int>)creator.CreateTask("GCMotionType", contextKey);
			GCDelayTime_ = (TypedParameter<int>)creator.CreateTask("GCDelayTime", contextKey);
			
			// The display name contains a space, while the parameter names use the GC prefix. The
			// list follows creation order, and the call must come after all assignments because
			// the array reads the properties.
			init("Geo Center", new ParameterCategory[]{}, new Parameter[]{GCScanSize, GCScanIncrement, GCScanLines, GCEdgeValue, GCAxis1, GCAxis2, GCInputMode, GCInputChannelNum, GCInvertSearch, GCSingleRasterMode, GCMotionType, GCDelayTime});
		}

		public TypedParameter<double> GCScanSize
		{
		        get {return GCScanSize_;}
		}

		public TypedParameter<double> GCScanIncrement
		{
		        get {return GCScanIncrement_;}
		}

		public TypedParameter<int> GCScanLines
		{
		        get {return GCScanLines_;}
		}

		public TypedParameter<double> GCEdgeValue
		{
		        get {return GCEdgeValue_;}
		}

		public TypedParameter<int> GCAxis1
		{
		        get {return GCAxis1_;}
		}

		public TypedParameter<int> GCAxis2
		{
		        get {return GCAxis2_;}
		}

		public TypedParameter<int> GCInputMode
		{
		        get {return GCInputMode_;}
		}

		public TypedParameter<int> GCInputChannelNum
		{
		        get {return GCInputChannelNum_;}
		}

		public TypedParameter<int> GCInvertSearch
		{
		        get {return GCInvertSearch_;}
		}

		public TypedParameter<int> GCSingleRasterMode
		{
		        get {return GCSingleRasterMode_;}
		}

		public TypedParameter<int> GCMotionType
		{
		        get {return GCMotionType_;}
		}

		public TypedParameter<int> GCDelayTime
		{
		        get {return GCDelayTime_;}
		}
	}
}
