/*
 * Wraps an array of axis parameter categories and an axis mask in the base maskable collection,
 * and replaces lookup by name with a linear search over each category's current axis name.
 */
using Garvaren.Common;
using Garvaren.Common.Collections;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Properties;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Parameters
{
  /// <summary>
  /// Represents the set of axes in a configuration.
  /// </summary>
  internal class AxisParameterCategoryCollection : NamedMaskableConstantCollection<AxisParameterCategory, string, AxisMask>
  {
    internal AxisParameterCategoryCollection( AxisParameterCategory[] axisParamCats, AxisMask mask )
      :
      base( axisParamCats, mask ) { }

      /// <summary>
      /// Indicies operator.
      /// </summary>
      public override AxisParameterCategory this[string name]
      {
      get
      {
        // Walks the items this collection enumerates and compares each AxisName to the argument
        // exactly and case-sensitively, so with duplicate names the first match in enumeration
        // order is returned.
        foreach ( AxisParameterCategory apc in this )
          if ( apc.AxisName == name )
            return apc;

        // No enumerated axis carries the name, so the indexer returns null instead of throwing.
        return null;
      }
    }
  }
}
