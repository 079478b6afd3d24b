/*
 * Builds the "Memory Allocation" group of eight task parameters, all integers. The constructor
 * runs init, which requests each parameter by name from the creator under the context key and
 * stores it. init then registers the group with the base class with no child groups. The
 * properties only return the stored objects.
 */
using System;
using Garvaren.A3200.Parameters;

namespace Garvaren.A3200.Parameters
{  
	public class TaskMemoryAllocationParameterCategory : ParameterCategory
	{
		private TypedParameter<int> CallStackSize_;
		private TypedParameter<int> ModeStackSize_;
		private TypedParameter<int> TaskDoubles_;
		private TypedParameter<int> TaskStrings_;
		private TypedParameter<int> TaskAxisPoints_;
		private TypedParameter<int> MonitorStatements_;
		private TypedParameter<int> QueueBufferSize_;
		private TypedParameter<int> MaxRetraceMoves_;

		internal TaskMemoryAllocationParameterCategory(IParameterCreator creator, int contextKey)
		{
			init(creator, contextKey);

			
		}

		/// <summary>
		/// Every cast here is TypedParameter&lt;int&gt;. A name for which the creator returns a
		/// differently typed parameter throws InvalidCastException while the category is built.
		/// </summary>
		internal override void init(IParameterCreator creator, int contextKey)
		{
			CallStackSize_ = (TypedParameter<int>)creator.CreateTask("CallStackSize", contextKey);
			ModeStackSize_ = (TypedParameter<int>)creator.CreateTask("ModeStackSize", contextKey);
			TaskDoubles_ = (TypedParameter<int>)creator.CreateTask("TaskDoubles", contextKey);
			TaskStrings_ = (TypedParameter<int>)creator.CreateTask("TaskStrings", contextKey);
			TaskAxisPoints_ = (TypedParameter<int>)creator.CreateTask("TaskAxisPoints", contextKey);
			MonitorStatements_ = (TypedParameter<int>)creator.CreateTask("MonitorStatements", contextKey);
			QueueBufferSize_ = (TypedParameter<int>)creator.CreateTask("QueueBufferSize", contextKey);
			MaxRetraceMoves_ = (TypedParameter<int>)creator.CreateTask("MaxRetraceMoves", contextKey);
			
			// The array is built from the properties, so this call must stay after the assignments
			// or the base class receives nulls. The list order follows creation order.
			init("Memory Allocation", new ParameterCategory[]{}, new Parameter[]{CallStackSize, ModeStackSize, TaskDoubles, TaskStrings, TaskAxisPoints, MonitorStatements, QueueBufferSize, MaxRetraceMoves});
		}

		/// <summary>
		/// Getters return the objects from init; a null from the creator passes the cast and would
		/// show up here as null.
		/// </summary>
		public TypedParameter<int> CallStackSize
		{
		        get {return CallStackSize_;}
		}

		public TypedParameter<int> ModeStackSize
		{
		        get {return ModeStackSize_;}
		}

		public TypedParameter<int> TaskDoubles
		{
		        get {return TaskDoubles_;}
		}

		public TypedParameter<int> TaskStrings
		{
		        get {return TaskStrings_;}
		}

		public TypedParameter<int> TaskAxisPoints
		{
		        get {return TaskAxisPoints_;}
		}

		public TypedParameter<int> MonitorStatements
		{
		        get {return MonitorStatements_;}
		}

		public TypedParameter<int> QueueBufferSize
		{
		        get {return QueueBufferSize_;}
		}

		public TypedParameter<int> MaxRetraceMoves
		{
		        get {return MaxRetraceMoves_;}
		}
	}
}
