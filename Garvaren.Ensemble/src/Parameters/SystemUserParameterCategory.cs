using System;

namespace Garvaren.Ensemble.Parameters
{    
    #region SystemUserParameterCategory
    /// <summary>User</summary>
    public class SystemUserParameterCategory : ParameterCategory
    {
        #region Internal Declarations
        /// <summary>
        /// There are two free values of each type: int, double and string. The element type of each
        /// parameter is fixed by its cast.
        /// </summary>
        TypedParameter<int> UserInteger0_;
        TypedParameter<int> UserInteger1_;
        TypedParameter<double> UserDouble0_;
        TypedParameter<double> UserDouble1_;
        TypedParameter<string> UserString0_;
        TypedParameter<string> UserString1_;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        internal SystemUserParameterCategory(IParameterCreator creator, int contextKey) { init(creator, contextKey); }
        /// <summary>
        /// Parameter creation/initialization.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey)
        {
            // The type in each cast must agree with what the creator returns for that name, or the
            // assignment throws InvalidCastException.
            UserInteger0_ = (TypedParameter<int>)(creator.CreateSystem("UserInteger0", contextKey));
            UserInteger1_ = (TypedParameter<int>)(creator.CreateSystem("UserInteger1", contextKey));
            UserDouble0_ = (TypedParameter<double>)(creator.CreateSystem("UserDouble0", contextKey));
            UserDouble1_ = (TypedParameter<double>)(creator.CreateSystem("UserDouble1", contextKey));
            UserString0_ = (TypedParameter<string>)(creator.CreateSystem("UserString0", contextKey));
            UserString1_ = (TypedParameter<string>)(creator.CreateSystem("UserString1", contextKey));


            // This category has no subcategories. The values are grouped by type, integers, then
            // doubles, then strings.
            init("User", new ParameterCategory[0] {
			},
			new Parameter[] {
   				UserInteger0_,
				UserInteger1_,
				UserDouble0_,
				UserDouble1_,
				UserString0_,
				UserString1_
               });
        }

        #endregion
        
        #region Parameter Accessors
        /// <summary>
        /// User-defined integer 0.
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> UserInteger0 { get { return UserInteger0_; } }
        /// <summary>
        /// User-defined integer 1.
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> UserInteger1 { get { return UserInteger1_; } }
        /// <summary>
        /// User-defined double 0.
        /// <para>Valid Values: Any Valid Number</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<double> UserDouble0 { get { return UserDouble0_; } }
        /// <summary>
        /// User-defined double 1.
        /// <para>Valid Values: Any Valid Number</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<double> UserDouble1 { get { return UserDouble1_; } }
        /// <summary>
        /// User-defined string 0.
        /// <para>Valid Values: Any Valid String</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<string> UserString0 { get { return UserString0_; } }
        /// <summary>
        /// User-defined string 1.
        /// <para>Valid Values: Any Valid String</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<string> UserString1 { get { return UserString1_; } }
        #endregion
    }
    #endregion
}
