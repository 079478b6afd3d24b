// STAND-IN for the maker's licence activation library (Garvaren.Licensing and
// Garvaren.Licensing.Activation), which cannot be had. It holds only the members that part 010's
// MDKLicensing calls. It stands in for a licence server and always refuses: no product key can be
// decoded, no key activates (online or with a manual response), the activation status is never
// set, and the check that MDKLicensing makes before activating never passes.
using System;
using System.Globalization;
using System.Threading;

namespace Garvaren.Licensing
{
  /// <summary>
  /// Marks a product's licensing entry point.
  /// </summary>
  public interface ILicensing
  {
  }

  /// <summary>
  /// The products a product key can be issued for.
  /// </summary>
  public enum LicenseProduct
  {
    Automation1MDK,
  }

  /// <summary>
  /// What a product key holds once decoded.
  /// </summary>
  public sealed class DecodedLicense
  {
    public LicenseProduct ProductId { get; internal set; }
  }

  /// <summary>
  /// Decodes product keys.
  /// </summary>
  public static class LicenseDecoder
  {
    /// <summary>
    /// The key format belongs to the licence issuer and is not known to this stand-in, so no key
    /// decodes: every key is rejected as badly formed.
    /// </summary>
    public static DecodedLicense Decode(String productKey)
    {
      throw new FormatException("The product key cannot be decoded: no licence issuer is available.");
    }
  }
}

namespace Garvaren.Licensing.Activation
{
  /// <summary>
  /// The check made before a key is activated.
  /// </summary>
  public static class Checker
  {
    /// <summary>
    /// Every key is checked.
    /// </summary>
    public static Boolean ShouldCheck(String productKey)
    {
      return true;
    }

    /// <summary>
    /// The check never passes.
    /// </summary>
    public static Boolean Check()
    {
      return false;
    }
  }

  /// <summary>
  /// Activates one product key for one product. The licence server is not available, so every
  /// activation is refused and no key is ever reported as activated.
  /// </summary>
  public abstract class LicenseActivatorBase
  {
    private static readonly Object activationLock = new Object();

    protected LicenseActivatorBase(String productKey)
    {
      ProductKey = productKey;
    }

    protected String ProductKey { get; }

    public abstract Version Version { get; }

    public abstract String Product { get; }

    /// <summary>
    /// Takes the activation lock for this process; disposing the result releases it.
    /// </summary>
    public IDisposable AcquireActivationLock()
    {
      Monitor.Enter(activationLock);
      return new ActivationLock();
    }

    /// <summary>
    /// No key is ever activated.
    /// </summary>
    public Boolean RetrieveActivationStatus()
    {
      return false;
    }

    /// <summary>
    /// Refused: there is no licence server to activate with.
    /// </summary>
    public void ActivateOnline(CultureInfo culture)
    {
      throw new InvalidOperationException($"Activation of {Product} was refused: no licence server is available.");
    }

    /// <summary>
    /// Refused: no manual activation response is accepted.
    /// </summary>
    public void ActivateLocal(String response)
    {
      throw new InvalidOperationException($"Activation of {Product} was refused: the activation response is not accepted.");
    }

    /// <summary>
    /// Builds the request that a user takes to the licence issuer for a manual activation.
    /// </summary>
    public String CreateActivationRequest()
    {
      return $"<activationRequest><product>{Product}</product><version>{Version}</version><productKey>{ProductKey}</productKey></activationRequest>";
    }

    private sealed class ActivationLock : IDisposable
    {
      private Int32 released;

      public void Dispose()
      {
        if (Interlocked.Exchange(ref released, 1) == 0)
        {
          Monitor.Exit(activationLock);
        }
      }
    }
  }
}
