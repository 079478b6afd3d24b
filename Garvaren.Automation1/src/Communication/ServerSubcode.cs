namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Server subcodes numbered 1 to 13, covering client registration and permissions, access
  /// control, domain, date and time, time zone, and clearing the communication log.
  /// </summary>
  public enum ServerSubcode
  {
    Register = 1,
    Unregister,
    GetClients,
    GetAvailableHyperWireCards,
    GetAllClientPermissions,
    GetMyClientPermissions,
    GetAccessControlStatus,
    GetDomainInformation,
    SetDateTimeInformation,
    GetDateTimeInformation,
    ConvertToDateTimeInformation,
    SetTimeZone,
    LogCommunicationClear,
  }
}
