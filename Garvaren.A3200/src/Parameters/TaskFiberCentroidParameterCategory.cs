/*
 * Builds the "Centroid" group of thirteen task parameters. The constructor runs init, which
 * fetches each parameter by name from the creator for the given context key and keeps it in a
 * field. It then registers the group with the base class. There are no child groups, and the
 * properties only return the stored parameters.
 */
using Garvaren.A3200.Parameters;

namespace Garvaren.A3200.Parameters
{  
	public class TaskFiberCentroidParameterCategory : ParameterCategory
	{
		private TypedParameter<double> CMaxDisplacement1_;
		private TypedParameter<double> CMaxDisplacement2_;
		private TypedParameter<double> CMaxDisplacement3_;
		private TypedParameter<double> CScanIncrement_;
		private TypedParameter<double> CEdgeValue_;
		private TypedParameter<int> CAxis1_;
		private TypedParameter<int> CAxis2_;
		private TypedParameter<int> CAxis3_;
		private TypedParameter<int> CInputMode_;
		private TypedParameter<int> CInputChannelNum_;
		private TypedParameter<int> CInvertSearch_;
		private TypedParameter<int> CReturnToCenter_;
		private TypedParameter<int> CDelayTime_;

		internal TaskFiberCentroidParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);

			
		}

		/// <summary>
		/// Every name passed to CreateTask must match its cast type. Five doubles come first, then
		/// eight integers, and a mismatch raises InvalidCastException when the category is built.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			// Three displacement values, numbered 1 to 3 like the three axis parameters CAxis1 to
			// CAxis3 created below.
			CMaxDisplacement1_ = (TypedParameter<double>)creator.CreateTask("CMaxDisplacement1", contextKey);
			CMaxDisplacement2_ = (TypedParameter<double>)creator.CreateTask("CMaxDisplacement2", contextKey);
			CMaxDisplacement3_ = (TypedParameter<double>)creator.CreateTask("CMaxDisplacement3", contextKey);
			CScanIncrement_ = (TypedParameter<double>)creator.CreateTask("CScanIncrement", contextKey);
			CEdgeValue_ = (TypedParameter<double>)creator.CreateTask("CEdgeValue", contextKey);
			// Axis selections are read as integers, unlike the double values above.
			CAxis1_ = (TypedParameter<int>)creator.CreateTask("CAxis1", contextKey);
			CAxis2_ = (TypedParameter<int>)creator.CreateTask("CAxis2", contextKey);
			CAxis3_ = (TypedParameter<int>)creator.CreateTask("CAxis3", contextKey);
			CInputMode_ = (TypedParameter<int>)creator.CreateTask("CInputMode", contextKey);
			CInputChannelNum_ = (TypedParameter<int>)creator.CreateTask("CInputChannelNum", contextKey);
			CInvertSearch_ = (TypedParameter<int>)creator.CreateTask("CInvertSearch", contextKey);
			CReturnToCenter_ = (TypedParameter<int>)creator.CreateTask("CReturnToCenter", contextKey);
			CDelayTime_ = (TypedParameter<int>)creator.CreateTask("CDelayTime", contextKey);
			
			// Must follow the assignments, since the array is filled through the properties that
			// read the fields. The list order matches creation order and is the order the base
			// class receives.
			init("Centroid", new ParameterCategory[]{}, new Parameter[]{CMaxDisplacement1, CMaxDisplacement2, CMaxDisplacement3, CScanIncrement, CEdgeValue, CAxis1, CAxis2, CAxis3, CInputMode, CInputChannelNum, CInvertSearch, CReturnToCenter, CDelayTime});
		}

		/// <summary>
		/// Each getter returns the object set in init. The constructor always calls init, so a
		/// getter yields null only if the creator returned null, which passes the cast unchanged.
		/// </summary>
		public TypedParameter<double> CMaxDisplacement1
		{
		        get {return CMaxDisplacement1_;}
		}

		public TypedParameter<double> CMaxDisplacement2
		{
		        get {return CMaxDisplacement2_;}
		}

		public TypedParameter<double> CMaxDisplacement3
		{
		        get {return CMaxDisplacement3_;}
		}

		public TypedParameter<double> CScanIncrement
		{
		        get {return CScanIncrement_;}
		}

		public TypedParameter<double> CEdgeValue
		{
		        get {return CEdgeValue_;}
		}

		public TypedParameter<int> CAxis1
		{
		        get {return CAxis1_;}
		}

		public TypedParameter<int> CAxis2
		{
		        get {return CAxis2_;}
		}

		public TypedParameter<int> CAxis3
		{
		        get {return CAxis3_;}
		}

		public TypedParameter<int> CInputMode
		{
		        get {return CInputMode_;}
		}

		public TypedParameter<int> CInputChannelNum
		{
		        get {return CInputChannelNum_;}
		}

		public TypedParameter<int> CInvertSearch
		{
		        get {return CInvertSearch_;}
		}

		public TypedParameter<int> CReturnToCenter
		{
		        get {return CReturnToCenter_;}
		}

		public TypedParameter<int> CDelayTime
		{
		        get {return CDelayTime_;}
		}
	}
}
