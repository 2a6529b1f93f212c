// Stands in for the QLicense library (LicenseStorage, LicenseEntity, LicenseAttribute, LicenseStatus,
// LicenseTypes), which no package registry serves. It reads a licence text (the XML, or the XML in
// Base64), checks its enveloped XML signature against the certificate it is handed and fills the
// licence type's fields from the XML. A text that is unsigned, signed by another key or changed
// after signing is never accepted.
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace QLicense
{
	public enum LicenseTypes
	{
		Unknown = 0,
		OneYearLicense,
		PermanentLicense,
		SeminarLicense,
		BratezaTestLicense
	}

	public enum LicenseStatus
	{
		UNDEFINED = 0,
		VALID,
		INVALID,
		CRACKED
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class LicenseAttribute : Attribute
	{
		public enum ValueTypes { Text, Date, Number }

		public bool Required { get; }
		public string Name { get; }
		public ValueTypes ValueType { get; }

		public LicenseAttribute(bool required, string name, ValueTypes valueType)
		{
			Required = required;
			Name = name;
			ValueType = valueType;
		}
	}

	public class LicenseEntity
	{
		[XmlElement("Type")]
		public LicenseTypes Type { get; set; }
	}

	public static class LicenseStorage
	{
		public static LicenseEntity LoadLicense(Type licenseType, string licenseText, byte[] certificate, out LicenseStatus status, out string message)
		{
			status = LicenseStatus.INVALID;
			message = "Your copy of this application is not activated";
			try
			{
				string xml = licenseText.Trim();
				if (!xml.StartsWith("<"))
				{
					xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
				}
				XmlDocument document = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
				document.LoadXml(xml);
				XmlNodeList signatures = document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
				if (signatures.Count != 1)
				{
					message = "The licence is not signed";
					return null;
				}
				SignedXml signedXml = new SignedXml(document);
				signedXml.LoadXml((XmlElement)signatures[0]);
				// Only a signature over the whole document counts, so no part outside it can be changed.
				if (signedXml.SignedInfo.References.Count != 1 || ((Reference)signedXml.SignedInfo.References[0]).Uri != "")
				{
					message = "The licence signature does not cover the licence";
					return null;
				}
				if (!signedXml.CheckSignature(new X509Certificate2(certificate), true))
				{
					status = LicenseStatus.CRACKED;
					message = "The licence signature is not valid";
					return null;
				}
				signatures[0].ParentNode.RemoveChild(signatures[0]);
				XmlSerializer serializer = new XmlSerializer(licenseType, new XmlRootAttribute(document.DocumentElement.LocalName));
				LicenseEntity license;
				using (StringReader reader = new StringReader(document.OuterXml))
				{
					license = (LicenseEntity)serializer.Deserialize(reader);
				}
				status = LicenseStatus.VALID;
				message = "";
				return license;
			}
			catch (Exception exception)
			{
				message = exception.Message;
				return null;
			}
		}
	}
}
