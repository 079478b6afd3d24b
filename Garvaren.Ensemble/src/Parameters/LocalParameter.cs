/*
 * Keeps local, in-memory copies of parameters and builds them from an existing BaseParameters set.
 * LocalParameter<T> stores its value in a private field instead of a backing store, and calls the
 * bounds check before every write. For each system, axis or task parameter, LocalParameterCreator
 * asks ParameterInfoProvider for the parameter's primitive type and picks the matching
 * LocalParameter<T> type argument. It then copies the value from orig. For an axis or task that
 * orig lacks, it uses the provider's default instead.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Garvaren.Common.Collections;

namespace Garvaren.Ensemble.Parameters
{
        /// <summary>
        /// Represents a parameter that is imported into a parameter file.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        internal class LocalParameter<T> : TypedParameter<T> where T : IComparable
        {
            /// <summary>
            /// Holds whatever setValue last stored, as an untyped object; it is null until the
            /// first write.
            /// </summary>
            private object value;

            /// <summary>
            /// System-context parameters are created with context key 0, because the system scope
            /// has only one instance.
            /// </summary>
            internal LocalParameter(string name, PrimitiveType myType) :
                   this(name, myType, ParameterContext.System, 0)
            {
            }

            internal LocalParameter(string name, PrimitiveType myType, ParameterContext context, int contextKey) :
                    base(name, myType, context, contextKey)
            {
            }

            protected override void setValue(object value)
            {
                // The check runs before the assignment, so if it throws for a rejected value, the
                // previous value stays in place.
                this.WithinBoundsException(null, value);

                this.value = value;
            }

            protected override object getValue()
            {
                return value;
            }
        }

        internal class LocalParameterCreator : IParameterCreator
        {
            /// <summary>
            /// The source set whose system, axis and task values are copied into each new
            /// parameter.
            /// </summary>
            BaseParameters orig;

            public LocalParameterCreator(BaseParameters orig)
            {
                this.orig = orig;
            }

            #region IParameterCreator Members

            /// <summary>
            /// The second argument is ignored. The parameter always gets the System context and key
            /// 0 from the two-argument constructor.
            /// </summary>
            public Parameter CreateSystem(string name, int unused)
            {
                Parameter p = null;
                switch (ParameterInfoProvider.GetType(name))
                {
                    case PrimitiveType.Double:
                        p = new LocalParameter<double>(name, PrimitiveType.Double);
                        break;
                    case PrimitiveType.Integer:
                        p = new LocalParameter<int>(name, PrimitiveType.Integer);
                        break;
                    case PrimitiveType.Long:
                        p = new LocalParameter<long>(name, PrimitiveType.Long);
                        break;
                    case PrimitiveType.Single:
                        p = new LocalParameter<float>(name, PrimitiveType.Single);
                        break;
                    case PrimitiveType.String:
                        p = new LocalParameter<string>(name, PrimitiveType.String);
                        break;
                }
                // The value is read by name from the source's system collection. This needs
                // orig.System.All to contain the name.
                p.Value = orig.System.All[name].Value;
                return p;
            }

            /// <summary>
            /// index is used both as the axis context key of the new parameter and as the position
            /// looked up in orig.Axes.
            /// </summary>
            public Parameter CreateAxis(string name, int index)
            {
                Parameter p = null;
                switch (ParameterInfoProvider.GetType(name))
                {
                    case PrimitiveType.Double:
                        p = new LocalParameter<double>(name, PrimitiveType.Double, ParameterContext.Axis, index);
                        break;
                    case PrimitiveType.Integer:
                        p = new LocalParameter<int>(name, PrimitiveType.Integer, ParameterContext.Axis, index);
                        break;
                    case PrimitiveType.Long:
                        p = new LocalParameter<long>(name, PrimitiveType.Long, ParameterContext.Axis, index);
                        break;
                    case PrimitiveType.Single:
                        p = new LocalParameter<float>(name, PrimitiveType.Single, ParameterContext.Axis, index);
                        break;
                    case PrimitiveType.String:
                        p = new LocalParameter<string>(name, PrimitiveType.String, ParameterContext.Axis, index);
                        break;
                }
                if (orig.Axes[index] != null)
                {
                    // AxisName is not read through the All lookup like the other axis parameters.
                    // It comes from the axis's dedicated AxisNameParameter, using its CachedValue.
                    if (name != "AxisName")
                    {
                        p.Value = orig.Axes[index].All[name].Value;
                    }
                    else
                    {
                        p.Value = orig.Axes[index].AxisNameParameter.CachedValue;
                    }
                }
                else
                {
                    // When orig has no axis at this index, the parameter still gets a value, taken
                    // from the provider's default for that name.
                    p.Value = ParameterInfoProvider.GetDefault(name);
                }
                return p;
            }

            /// <summary>
            /// task serves as the Task context key and also selects the source task in orig.Tasks.
            /// </summary>
            public Parameter CreateTask(string name, int task)
            {
                Parameter p = null;
                switch (ParameterInfoProvider.GetType(name))
                {
                    case PrimitiveType.Double:
                        p = new LocalParameter<double>(name, PrimitiveType.Double, ParameterContext.Task, task);
                        break;
                    case PrimitiveType.Integer:
                        p = new LocalParameter<int>(name, PrimitiveType.Integer, ParameterContext.Task, task);
                        break;
                    case PrimitiveType.Long:
                        p = new LocalParameter<long>(name, PrimitiveType.Long, ParameterContext.Task, task);
                        break;
                    case PrimitiveType.Single:
                        p = new LocalParameter<float>(name, PrimitiveType.Single, ParameterContext.Task, task);
                        break;
                    case PrimitiveType.String:
                        p = new LocalParameter<string>(name, PrimitiveType.String, ParameterContext.Task, task);
                        break;
                }

                // If the source task slot is null, the branch below uses the provider default
                // instead of copying from orig.
                if (orig.Tasks[(TaskId)task] != null)
                {
                    p.Value = orig.Tasks[task].All[name].Value;
                }
                else
                {
                    p.Value = ParameterInfoProvider.GetDefault(name);
                }
                return p;
            }

            #endregion
        }
}
