using System.ComponentModel.Design;
using Garvaren.A3200.Parameters;
using Garvaren.A3200.Variables;

namespace A3200ParametersToAutomation1
{
    public static class BitHelper
    {
        /// <summary>
        /// Returns the masked bits in place without shifting them down, so 0xAB with mask 0xF0
        /// gives 0xA0.
        /// </summary>
        public static uint GetSection(uint fullValue, uint sectionBitsMask)
        {
            return fullValue & sectionBitsMask;
        }

        /// <summary>
        /// sectionValue must already sit at the mask's bit positions; its bits outside the mask are
        /// dropped.
        /// </summary>
        public static uint SetSection(uint fullValue, uint sectionBitsMask, uint sectionValue)
        {
            sectionValue &= sectionBitsMask;    //sets the sectionValue bits not in the mask to 0
            fullValue &= ~sectionBitsMask;  //sets the fullValue bits in the mask to 0
            fullValue |= sectionValue;  //puts the section value into the full value
            return fullValue;
        }
    }
}
