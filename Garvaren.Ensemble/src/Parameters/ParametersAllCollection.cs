/*
 * Flattens a parameter category tree into one array of parameters, and lets cache invalidation
 * reach every collected parameter in one call.
 */
using System;
using System.Collections.Generic;
namespace Garvaren.Ensemble.Parameters
{
    using Common.Collections;
    /// <summary>
    /// Provides a list of all parameters in the controller.  Similar to a standard INamedConstantCollection,
    /// but the table accessor is hidden.
    /// </summary>
    public class ParametersAllCollection : NamedConstantCollection<Parameter, String>
    {
        internal ParametersAllCollection( ParameterCategory parent )
        {
            List<Parameter> parameters = new List<Parameter>();

            // Depth-first, so a category's own parameters come before those of its subcategories,
            // recursively.
            AddParams( parent, parameters );

            this.Objects = parameters.ToArray();
        }
        /// <summary>
        /// Leaves Objects unassigned here; only the other constructor fills it.
        /// </summary>
        internal ParametersAllCollection()
        {
        }

        private static void AddParams( ParameterCategory cat, List<Parameter> parameters )
        {
            foreach( Parameter p in cat )
            {
                parameters.Add( p );
            }
            foreach( ParameterCategory subcat in cat.Categories )
            {
                AddParams( subcat, parameters );
            }
        }


        /// <summary>
        /// Only reaches the parameters captured when the collection was built; it does not walk the
        /// category tree again.
        /// </summary>
        internal void InvalidateCache()
        {
            foreach( Parameter p in this )
            {
                p.InvalidateCache();
            }
        }
    }
}
