/*
 * Groups one controller's amplifier size, version numbers, component type and amplifier type in
 * plain fields.
 */
namespace Garvaren.Ensemble.Information
{
    internal struct ControllerInfo
    {
        public float AmpSize;
        public int SoftwareVersion;
        public int FPGAVersion;
        public ComponentType componentType;
        public int AmplifierType;
        public int HardwareVersion;
    }
}
