/*
 * Reads the volume serial number of a logical drive through the WMI Win32_LogicalDisk class. It
 * uses drive C when no letter is given and a fixed literal when the returned serial is empty.
 */
namespace DallaNex.Client.Common
{
  using System;

  /// <summary>
  /// This class is responsible to provide the protection for the GALNETRA Version. It uses 
  /// the hard disk serial number in order to find out whether the user who installs the software
  /// is allowed to use it.
  /// </summary>
  public class GalnetraProtectionManager
  {
    #region Static Fields

    /// <summary>
    /// The prefix for the serial number
    /// </summary>
    private const string Prefix = "DIT";

    #endregion

    #region Public Methods

    /// <summary>
    /// Finds the hard disk serial number.
    /// </summary>
    /// <param name="driveLetter">
    /// The drive letter.
    /// </param>
    /// <returns>
    /// The hard disk serial number that identifies the 
    /// GALNETRA user's hard disk.
    /// </returns>
    public static string FindHardDiskSerialNumber(string driveLetter)
    {
      if (string.IsNullOrEmpty(driveLetter))
      {
        driveLetter = "C";
      }

      // The letter is given without a colon, so D becomes the object path
      // win32_logicaldisk.deviceid="D:".
      var disk = new System.Management.ManagementObject("win32_logicaldisk.deviceid=\"" + driveLetter + ":\"");
      disk.Get();
      // ToString throws if the property comes back null.
      var volumeSerial = disk["VolumeSerialNumber"].ToString();

      if (string.IsNullOrEmpty(volumeSerial))
      {
        volumeSerial = "9AD4FEE8";
      }

      return volumeSerial;
    }

    #endregion
  }
}
