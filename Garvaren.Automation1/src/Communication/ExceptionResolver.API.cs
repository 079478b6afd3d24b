namespace Garvaren.Automation1.Communication
{
    /// <summary>
    /// Factories for the errors that the .NET API raises on the client side; they are never sent
    /// by the controller.
    /// </summary>
    public partial class ExceptionResolver
    {
        /// <summary>Constructs an API invalid argument combination exception.</summary>
        public static ControllerArgumentException ArgumentException_API_InvalidArgumentCombination()
        {
            return new ControllerArgumentException(96029, 0, string.Empty);
        }

        /// <summary>Constructs an API invalid path exception.</summary>
        public static ControllerArgumentException ArgumentException_API_InvalidPath()
        {
            return new ControllerArgumentException(96030, 0, string.Empty);
        }

        /// <summary>Constructs an API command queue ended exception.</summary>
        public static ControllerOperationException OperationException_API_CommandQueueEnded()
        {
            return new ControllerOperationException(96031, 0, string.Empty);
        }

        /// <summary>Constructs an API command queue full exception; the task index goes in the int slot.</summary>
        public static ControllerOperationException OperationException_API_CommandQueueFull(int taskIndex)
        {
            return new ControllerOperationException(96032, taskIndex, string.Empty);
        }

        /// <summary>Constructs an API industrial ethernet mapping already exists exception; the mapping name goes in the string slot.</summary>
        public static ControllerOperationException OperationException_API_IndustrialEthernetMappingAlreadyExists(string name)
        {
            return new ControllerOperationException(96033, 0, name);
        }

        /// <summary>Constructs a versioned configuration exception for a machine controller definition file without a version.</summary>
        public static ControllerInternalErrorException InternalErrorException_VersionedConfiguration_McdVersionNotFound()
        {
            return new ControllerInternalErrorException(92029, 0, string.Empty);
        }

        /// <summary>Constructs a versioned configuration exception for a machine controller definition file from an older version.</summary>
        public static ControllerOperationException OperationException_VersionedConfiguration_McdOldVersionDetected()
        {
            return new ControllerOperationException(92030, 0, string.Empty);
        }

        /// <summary>Constructs a versioned configuration exception for a machine controller definition file from a newer version.</summary>
        public static ControllerOperationException OperationException_VersionedConfiguration_McdFutureVersionDetected()
        {
            return new ControllerOperationException(92031, 0, string.Empty);
        }

        /// <summary>Constructs a mappings configuration exception for an invalid file; the details go in the string slot.</summary>
        public static ControllerInternalErrorException InternalErrorException_MappingsConfiguration_FileInvalid(string details)
        {
            return new ControllerInternalErrorException(103000, 0, details);
        }
    }
}
