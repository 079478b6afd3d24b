/*
 * Defines the variable handle returned by the collections. It is an immutable record of
 * controller, value type, context, context key, number, name and core identifier. Reads and writes
 * of Value are passed on to delegates supplied at construction. TypedVariable adds a Value of a
 * fixed type by casting the boxed result of those delegates.
 */
using System;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.Common;

namespace Garvaren.A3200.Variables
{
    public abstract class Variable : INamed<String>
    {
        /// <summary>
        /// Every get or set of Value calls these delegates with this variable. Nothing is cached
        /// here, so each access reaches whatever the delegate does.
        /// </summary>
        private readonly GetValueDelegate getValueDelegate;
        private readonly SetValueDelegate setValueDelegate;
        private readonly String name;
        private readonly VariableContext context;
        private readonly int contextKey;
        private readonly int number;
        private readonly VariableType type;
        private readonly Controller controller;
        /// <summary>
        /// The core identifier is kept for internal code, which reads fields such as its array
        /// dimensions to work out connection keys.
        /// </summary>
        private readonly _PTR_DATA coreIdentifier;

        internal Variable(Controller controller, VariableType type, VariableContext context, int contextKey, int number, string name, GetValueDelegate getValueDelegate, SetValueDelegate setValueDelegate, _PTR_DATA coreIdentifier)
        {
            this.controller = controller;
            this.type = type;
            this.context = context;
            this.contextKey = contextKey;
            this.number = number;
            this.name = name;
            this.getValueDelegate = getValueDelegate;
            this.setValueDelegate = setValueDelegate;
            this.coreIdentifier = coreIdentifier;
        }

        public String Name
        {
            get
            {
                return name;
            }
        }

        public VariableContext Context
        {
            get
            {
                return context;
            }
        }

        public int ContextKey
        {
            get
            {
                return contextKey;
            }
        }

        public int Number
        {
            get
            {
                return number;
            }
        }

        public VariableType ValueType
        {
            get
            {
                return type;
            }
        }

        public Object Value
        {
            get
            {
                return getValueDelegate(this);
            }
            set
            {
                setValueDelegate(this, value);
            }
        }

        internal Controller Controller
        {
            get
            {
                return controller;
            }
        }

        internal _PTR_DATA CoreIdentifier
        {
            get
            {
                return coreIdentifier;
            }
        }
    }

    public class TypedVariable<TType> : Variable
    {
        /// <summary>
        /// This overload fixes the context key at 0 and forwards everything else to the full
        /// constructor.
        /// </summary>
        internal TypedVariable(Controller controller, VariableType type, VariableContext context,
            int number, string name, GetValueDelegate getValueDelegate, SetValueDelegate setValueDelegate, _PTR_DATA coreIdentifier)
            : this(controller, type, context, 0, number, name, getValueDelegate, setValueDelegate, coreIdentifier)
        {
        }

        internal TypedVariable(Controller controller, VariableType type, VariableContext context,
            int contextKey, int number, string name, GetValueDelegate getValueDelegate, SetValueDelegate setValueDelegate, _PTR_DATA coreIdentifier)
            : base(controller, type, context, contextKey, number, name, getValueDelegate, setValueDelegate, coreIdentifier)
        {
        }

        /// <summary>
        /// This property hides the base property rather than overriding it. Code holding a Variable
        /// reference sees the object-typed Value, while this property casts the delegate's result
        /// to TType, and that cast throws when the result is of another type.
        /// </summary>
        public new TType Value
        {
            get
            {
                return (TType)base.Value;
            }

            set
            {
                // When TType is a value type, the value is boxed before it is passed unchanged to
                // the base setter and its delegate.
                base.Value = value;
            }
        }
    }
}
