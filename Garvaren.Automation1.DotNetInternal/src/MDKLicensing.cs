using System;
using Garvaren.Licensing.Activation;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.ComponentModel;
using Garvaren.Licensing;

namespace Garvaren.Automation1.DotNetInternal
{
  /// <summary>
  /// Provides all Automation1 MDK licensing methods.
  /// </summary>
  public sealed class MDKLicensing : ILicensing
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public MDKLicensing()
    {
      // The key is stored under the machine-wide application data folder, so every user on the
      // machine shares one activation.
      ProductKeyFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Garvaren", "Automation1-MDK", "productKey");
    }

    /// <summary>
    /// The full path of the product key file.
    /// </summary>
    private String ProductKeyFilePath { get; }

    /// <summary>
    /// The activation key of the MDK product.  This can be a trial key, so check IsActivated to ensure the product is valid.
    /// </summary>
    public String ProductKey
    {
      get
      {
        // A missing file means nothing has been activated yet; IsActivated treats the resulting
        // empty key as not activated.
        if (File.Exists(ProductKeyFilePath) == false)
        {
          return String.Empty;
        }

        // The file contents are returned as written, with no trimming, and a read failure
        // propagates to the caller.
        return File.ReadAllText(this.ProductKeyFilePath);
      }
    }

    /// <summary>
    /// Check to see if the MDK product is valid or not.
    /// </summary>
    public Boolean IsActivated
    {
      get
      {
        String productKey = ProductKey;
        // Skips creating an activator when no key has been saved.
        if (String.IsNullOrEmpty(productKey))
        {
          return false;
        }

        LicenseActivatorBase activator = new Automation1MDKLicenseActivator(productKey);
        // The lock is held only while the status is read; the key file is read before it is taken,
        // so a concurrent activation can replace the key in between.
        using (activator.AcquireActivationLock())
        {
          return activator.RetrieveActivationStatus();
        }
      }
    }

    /// <summary>
    /// Activate the MDK product with an online product key.
    /// </summary>
    /// <param name="productKey">The product key to activate with.</param>
    public void ActivateOnline(String productKey)
    {
      if (IsValidMDKProductKey(productKey) == false)
      {
        throw new ArgumentException(nameof(productKey));
      }

      // Only keys for which ShouldCheck is true must pass Check; other keys go straight to
      // activation.
      if (Checker.ShouldCheck(productKey))
      {
        if (Checker.Check() == false)
        {
          throw new InvalidOperationException();
        }
      }

      // The shared data folder must exist before activation starts; createProductKeyFile checks
      // again, so both paths are covered.
      Directory.CreateDirectory(Path.GetDirectoryName(ProductKeyFilePath));

      LicenseActivatorBase activator = new Automation1MDKLicenseActivator(productKey);
      using (activator.AcquireActivationLock())
      {
        activator.ActivateOnline(CultureInfo.CurrentCulture);
        // The key file is written only after ActivateOnline returns, so a failed activation leaves
        // any previously saved key in place.
        this.createProductKeyFile(productKey);
      }
    }

    /// <summary>
    /// Activate the MDK product offline with a product key and a manual response.
    /// </summary>
    /// <param name="productKey">The product key to activate with.</param>
    /// <param name="response">The manual activation response to activate with.</param>
    public void ActivateOffline(String productKey, String response)
    {
      if (IsValidMDKProductKey(productKey) == false)
      {
        throw new ArgumentException(nameof(productKey));
      }

      if (Checker.ShouldCheck(productKey))
      {
        if (Checker.Check() == false)
        {
          throw new InvalidOperationException();
        }
      }

      Directory.CreateDirectory(Path.GetDirectoryName(ProductKeyFilePath));

      LicenseActivatorBase activator = new Automation1MDKLicenseActivator(productKey);
      using (activator.AcquireActivationLock())
      {
        activator.ActivateLocal(response);
        // As with online activation, the key is saved only once ActivateLocal accepts the
        // response.
        this.createProductKeyFile(productKey);
      }
    }

    /// <summary>
    /// Create a request to be sent to acquire an offline activation.
    /// </summary>
    /// <param name="productKey">The product key to activate with.</param>
    /// <returns>The activation request</returns>
    public String CreateManualActivationRequest(String productKey)
    {
      // Unlike activation, this does not validate the key or take the activation lock.
      LicenseActivatorBase activator = new Automation1MDKLicenseActivator(productKey);
      return activator.CreateActivationRequest();
    }

    /// <summary>
    /// Create and write the product key file to the product key path.
    /// </summary>
    /// <param name="productKey">The product key to write.</param>
    private void createProductKeyFile(String productKey)
    {
      String directory = Path.GetDirectoryName(ProductKeyFilePath);
      if (Directory.Exists(directory) == false)
      {
        Directory.CreateDirectory(directory);
      }

      // Overwrites any existing key file, so only the most recently activated key is kept.
      File.WriteAllText(ProductKeyFilePath, productKey);
    }

    private String createActivationRequest(String activationKey)
    {
      return $"<activationRequest><signature>{activationKey}</signature><message></message></activationRequest>";
    }

    /// <summary>
    /// Check that the given key is a valid MDK product key.
    /// </summary>
    /// <param name="productKey">The product key to check.</param>
    /// <returns>True if it's an Automation1-MDK key, false if not (or if decoding fails).</returns>
    private Boolean IsValidMDKProductKey(String productKey)
    {
      try
      {
        // A key that decodes but names another product is rejected here, so non-MDK keys never
        // reach activation.
        if (LicenseDecoder.Decode(productKey).ProductId != LicenseProduct.Automation1MDK)
        {
          return false;
        }
      }
      catch (Win32Exception)
      {
        return false;
      }
      catch (FormatException)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// A licensing activator for the Automation1 MDK.
    /// </summary>
    private class Automation1MDKLicenseActivator : LicenseActivatorBase
    {
      /// <summary>
      /// The name of the Automation1 MDK product.
      /// </summary>
      private const String productName = "Automation1-MDK";

      /// <summary>
      /// C'tor, calls to the base class.
      /// </summary>
      /// <param name="productKey">The product key to use for all activation calls.</param>
      internal Automation1MDKLicenseActivator(String productKey) : base(productKey)
      {
      }

      /// <summary>
      /// The software version.
      /// </summary>
      public override Version Version => Assembly.GetExecutingAssembly().GetName().Version;

      /// <summary>
      /// The name of the software product.
      /// </summary>
      public override String Product => productName;
    }
  }
}
