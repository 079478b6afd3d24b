namespace Garvaren.A3200.SystemDLLWrapper
{
    /// <summary>
    /// A list of settings.
    /// </summary>
    internal enum SettingID
    {
        /// <summary>
        /// The controller type is legacy Unidex.
        /// </summary>
        [CustomDisplayName("UNIDEX_DEFAULT")]
        UNIDEX_DEFAULT = 0,

        /// <summary>
        /// The controller type is Automation 3200.
        /// </summary>
        [CustomDisplayName("AUTOMATION_3200")]
        AUTOMATION_3200 = 3200,

        /// <summary>
        /// The controller type is Automation 3200 Ethernet.
        /// </summary>
        [CustomDisplayName("AUTOMATION_3200_ETHERNET")]
        AUTOMATION_3200_ETHERNET = 3210,

        /// <summary>
        /// The card type is unknown.
        /// </summary>
        [CustomDisplayName("CARD_DEFAULT")]
        CARD_DEFAULT = 0,

        /// <summary>
        /// The card type is HyperWire Card #1.
        /// </summary>
        [CustomDisplayName("CARD_1")]
        CARD_1 = 1,

        /// <summary>
        /// The card type is HyperWire Card #2.
        /// </summary>
        [CustomDisplayName("CARD_2")]
        CARD_2 = 2,

        /// <summary>
        /// The card type is HyperWire Card #3.
        /// </summary>
        [CustomDisplayName("CARD_3")]
        CARD_3 = 3,

        /// <summary>
        /// The card type is HyperWire Card #4.
        /// </summary>
        [CustomDisplayName("CARD_4")]
        CARD_4 = 4,
    }
}
