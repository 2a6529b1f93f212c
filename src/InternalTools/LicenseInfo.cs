/*
 * Keeps the current license's holder, dates, user count and feature flags in static state, which
 * the rest of the program reads through internal properties. Decrypt fills that state. It loads a
 * certificate from embedded resources and takes the license text either from an embedded test
 * license or from a file on disk. It then hands both to LicenseStorage.LoadLicense and copies
 * fields over only on a valid result, so callers must run Decrypt before the properties hold
 * license data.
 */
using System;
using System.Text;
using QLicense;
using System.Reflection;
using System.IO;
using System.Collections.Generic;

namespace InternalTools { 
internal class LicenseInfo {

  /// <summary>
  /// Static fields shared by every caller. They keep their values across Decrypt calls, so a failed
  /// load leaves whatever an earlier load set.
  /// </summary>
  private static LicenseTypes _LicType;
  private static string _FirstName;
  private static string _LastName;
  private static string _Institution;
  private static DateTime _FinalDate;
  private static DateTime _MinimumDate;
  private static int _NumberOfUsers;



  private static bool _FeatureBool;
  private static bool _FeatureBool2;

  internal static LicenseTypes Type { get { return _LicType; } set { _LicType = value; } }
  internal static string FirstName { get { return _FirstName; } set { _FirstName = value; } }
  internal static string LastName { get { return _LastName; } set { _LastName = value; } }
  internal static string Institution { get { return _Institution; } set { _Institution = value; } }
  internal static DateTime FinalDate { get { return _FinalDate; } set { _FinalDate = value; } }
  internal static DateTime MinimumDate { get { return _MinimumDate; } set { _MinimumDate = value; } }
  internal static int NumberOfUsers { get { return _NumberOfUsers; } set { _NumberOfUsers = value; } }
  internal static bool FeatureBool { get { return _FeatureBool; } set { _FeatureBool = value; } }
  /// <summary>
  /// FeatureBool3 and Extension are fixed values with no backing field or setter.
  /// </summary>
  internal static bool FeatureBool3 { get { return false; } }
  internal static bool FeatureBool2 { get { return _FeatureBool2; } set { _FeatureBool2 = value; } }


  internal static int Extension { get { return -1; } }




  public LicenseInfo() : base() { }




  /// <summary>
  /// Initialize the License 
  /// </summary>
  /// <param name="fileNameOrTestLicense">Either a valid path of a *.lic file or constant string "TestLicense" which will retrieve the embedded test license</param> 
  internal static void Decrypt(object fileNameOrTestLicense)
  {
    Assembly asm; 
    byte[] CertFile;
    string outStr, LicenseFile;
    LicenseStatus RetStatus;

    asm = System.Reflection.Assembly.GetExecutingAssembly();
    RetStatus = LicenseStatus.UNDEFINED;
    using (MemoryStream msC = new MemoryStream())
    {
      // The resource name gains a "GmsManager." prefix unless the file system mode is OS. The
      // certificate bytes are later passed to LoadLicense along with the license text.
      asm.GetManifestResourceStream(GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS ? "Licenses.cert.cer" : "GmsManager.Licenses.cert.cer")
         .CopyTo(msC);
      CertFile = msC.ToArray();
    }

    outStr = string.Empty;
    // The cast throws for a non-string argument. A null argument fails this test and File.Exists,
    // so it ends in the not-activated branch.
    if ((string)fileNameOrTestLicense == "TestLicense")
    {
      using (MemoryStream ms = new MemoryStream())
      {
        asm.GetManifestResourceStream(GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS ? "Resources.GMS-ManagerTest.lic" : "GmsManager.Resources.GMS-ManagerTest.lic")
           .CopyTo(ms);

        byte[] AllBytes = ms.ToArray();
        // The first three bytes of the embedded test license are dropped before the rest is
        // decoded with Encoding.Default.
        byte[] EncryptedBuffer = new byte[AllBytes.Length - 3];
        Array.Copy(AllBytes, 3, EncryptedBuffer, 0, EncryptedBuffer.Length);
        LicenseFile = Encoding.Default.GetString(EncryptedBuffer);
      }
    }
    else if (System.IO.File.Exists((string)fileNameOrTestLicense))
    {
      LicenseFile = System.IO.File.ReadAllText((string)fileNameOrTestLicense);
    }
    else
    {
      RetStatus = LicenseStatus.INVALID;
      outStr = "Your copy of this application is not activated";
      return;
    }

    // Fields are copied only for a VALID status with a non-null license; otherwise every static
    // stays unchanged.
    MyLicense myLic = (MyLicense)LicenseStorage.LoadLicense(typeof(MyLicense), LicenseFile, CertFile, out RetStatus, out outStr);
    if (RetStatus != LicenseStatus.VALID || myLic == null)
    {
      return;
    }
    FirstName = myLic.FirstName;
    LastName = myLic.LastName;
    Institution = myLic.Institution;
    FinalDate = myLic.FinalDate;        
    // A license without a final date yields DateTime.MinValue, so FeatureBool2 becomes false and
    // FeatureBool is not re-evaluated.
    FeatureBool2 = (FinalDate != DateTime.MinValue);
    MinimumDate = myLic.MinimumDate;
    // int.Parse throws FormatException on non-integer text, after the names and dates above are
    // already set.
    NumberOfUsers = int.Parse(myLic.NumberOfUsers);
    Type = myLic.Type;

    if (FeatureBool2) {
      FeatureBool = FeatureCheck.Evaluator.IsEnabled();
    }
  }
}
}
