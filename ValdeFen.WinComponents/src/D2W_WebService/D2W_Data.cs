using System;
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace ValdeFen.WinComponents.D2W_WebService
{
	/// <summary>
	/// Proxy of the D2W web service (SOAP 1.1, document/literal, Url &lt;D2WServer&gt;/D2W_Data.asmx). Passwords go
	/// encrypted with Config.EncryptionKey. A wrong login or an unknown device comes back as a SoapException whose
	/// Detail names the ResMessages entry.
	/// </summary>
	[WebServiceBinding(Name = "D2W_DataSoap", Namespace = "http://tempuri.org/")]
	public class D2W_Data : SoapHttpClientProtocol
	{
		/// <summary>Checks the login.</summary>
		[SoapDocumentMethod]
		public bool VerifyUser(string szUser, string szPassword)
		{
			// Invoke returns the response parts in order, and element 0 is the return value. The
			// cast throws InvalidCastException if the service sends a different type.
			return (bool)this.Invoke("VerifyUser", new object[] { szUser, szPassword })[0];
		}

		/// <summary>The user's devices: DeviceID, SerialNumber, Name, IsActivated.</summary>
		[SoapDocumentMethod]
		public DataTable GetAllUserDevicesFromDB(string szUser, string szPassword)
		{
			return (DataTable)this.Invoke("GetAllUserDevicesFromDB", new object[] { szUser, szPassword })[0];
		}

		/// <summary>Whether a device with this serial number exists and belongs to no user.</summary>
		[SoapDocumentMethod]
		public bool IsUnhostedDevice(string szSerialNumber)
		{
			// As with the other calls, a SOAP fault reaches the caller as a SoapException, because
			// nothing in this class catches it.
			return (bool)this.Invoke("IsUnhostedDevice", new object[] { szSerialNumber })[0];
		}

		/// <summary>
		/// Data of one of the user's devices (by name or serial number): tables "Data" (Time, LongTime as file time,
		/// one column a channel) and "Properties" (the channels' units); null for a device the user does not have.
		/// </summary>
		[SoapDocumentMethod]
		public DataSet GetHostedDeviceData(string szUser, string szPassword, string szName, string szSerialNumber, DateTime objStart, DateTime objStop)
		{
			// The array must list the arguments in this method's parameter order, because Invoke
			// maps them to the SOAP message by position.
			return (DataSet)this.Invoke("GetHostedDeviceData", new object[] { szUser, szPassword, szName, szSerialNumber, objStart, objStop })[0];
		}

		/// <summary>Data of a device that belongs to no user, as GetHostedDeviceData.</summary>
		[SoapDocumentMethod]
		public DataSet GetUnHostedDeviceData(string szSerialNumber, DateTime objStart, DateTime objStop, bool bFlag)
		{
			return (DataSet)this.Invoke("GetUnHostedDeviceData", new object[] { szSerialNumber, objStart, objStop, bFlag })[0];
		}
	}
}
