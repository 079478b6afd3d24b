/*
 * Holds axis parameter categories under an axis mask and looks a category up by its axis name.
 */
using System;
namespace Garvaren.Ensemble.Parameters
{
    using Common.Collections;
    internal class AxisParameterCategoryCollection : NamedMaskableConstantCollection<AxisParameterCategory, String, AxisMask>
    {
        internal AxisParameterCategoryCollection( AxisParameterCategory[] axisParamCats, AxisMask mask )
            : base( axisParamCats, mask )
        {
        }

        public override AxisParameterCategory this[ String name ]
        {
            get
            {
                // Linear scan with exact, case-sensitive comparison; the first match wins and a
                // missing name yields null.
                foreach( AxisParameterCategory c in this )
                    if( c.AxisName == name )
                        return c;
                return null;
            }
        }
    }
}
