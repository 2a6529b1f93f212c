/*
 * Defines the license record that LicenseStorage.LoadLicense produces and LicenseInfo.Decrypt
 * copies into its static state. It has six properties, each a plain get/set over a private field.
 * Each one is tagged with a LicenseAttribute giving a label and value type, an XmlElement name,
 * and a DisplayName and Category for display in a property grid.
 */
using System;
using QLicense;
using InternalTools;
using System.Xml.Serialization;
using System.ComponentModel;

namespace QLicense
{
  public class MyLicense : LicenseEntity
  {
    /// <summary>
    /// The XmlElement attributes target XmlSerializer, which needs a public parameterless
    /// constructor to create the object.
    /// </summary>
    public MyLicense() : base() { }

    #region First Name

    private string _FirstName;
    [LicenseAttribute(true, "First Name", LicenseAttribute.ValueTypes.Text)]
    [XmlElement("First Name"), DisplayName("First Name"), Category("License Options")]
    public string FirstName {
      get { return _FirstName; }
      set { _FirstName = value; }
    }


    #endregion

    #region Last Name

    private string _LastName;
    [LicenseAttribute(true, "Last Name", LicenseAttribute.ValueTypes.Text)]
    [XmlElement("Last Name"), DisplayName("Last Name"), Category("License Options")]
    public string LastName {
      get { return _LastName; }
      set { _LastName = value; }
    }


    #endregion

    #region Institution

    private string _Institution;
    [LicenseAttribute(true, "Institution", LicenseAttribute.ValueTypes.Text)]
    [XmlElement("Institution"), DisplayName("Institution"), Category("License Options")]
    public string Institution {
      get { return _Institution; }
      set { _Institution = value; }
    }


    #endregion

    #region Final Date

    /// <summary>
    /// An absent final date stays DateTime.MinValue, which LicenseInfo turns into FeatureBool2 =
    /// false.
    /// </summary>
    private DateTime _FinalDate;
    [LicenseAttribute(true, "Final Date", LicenseAttribute.ValueTypes.Date)]
    [XmlElement("Final Date"), DisplayName("Final Date"), Category("License Options")]
    public DateTime FinalDate {
      get { return _FinalDate; }
      set { _FinalDate = value; }
    }


    #endregion


    #region Minimum Date

    private DateTime _MinimumDate;
    [LicenseAttribute(true, "Minimum Date", LicenseAttribute.ValueTypes.Date)]
    [XmlElement("Minimum Date"), DisplayName("Minimum Date"), Category("License Options")]
    public DateTime MinimumDate {
      get { return _MinimumDate; }
      set { _MinimumDate = value; }
    }


    #endregion

    #region Number of Users

    /// <summary>
    /// Held as a string although tagged Number. LicenseInfo converts it with int.Parse, so "10"
    /// becomes 10 and a blank value throws there.
    /// </summary>
    private string _NumberOfUsers;
    [LicenseAttribute(true, "Number of Users", LicenseAttribute.ValueTypes.Number)]
    [XmlElement("Number of Users"), DisplayName("Number of Users"), Category("License Options")]
    public string NumberOfUsers {
      get { return _NumberOfUsers; }
      set { _NumberOfUsers = value; }
    }


    #endregion
  }
}
