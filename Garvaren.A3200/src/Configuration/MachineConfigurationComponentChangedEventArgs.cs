/*
 * Carries no data; raising it only signals that a configuration value changed.
 */
using System;

namespace Garvaren.A3200.Configuration
{
    internal class MachineConfigurationComponentChangedEventArgs : EventArgs
    {
    }
}
