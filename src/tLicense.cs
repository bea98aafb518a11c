/*
 * Ties a license to one machine. It builds a base string from the product name, the first
 * processor ID and the C: volume serial number, and shows a short computer ID derived from it.
 * DoCheckLicense decrypts the registry value and compares it with that base string.
 * DoProcessStartup runs the check and, when it fails, takes the user through the agreement and
 * license dialogs, then registers and checks again.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace TagTracker {
	#region --- tLicense ---
	internal sealed class tLicense
	{
		// placeholder values: supply the real IV and key
		private static byte[] ACryptoIV = new byte[16];
		private static byte[] ACryptoKey = new byte[16];
		private string ABase;
		private string ACompID;
		private string ARegName;
		private string AProductName;
		public tLicense()
		{
			ARegName = "TagTracker";
			AProductName = "TagTracker";
			string AProcessorID = string.Empty;
			try
			{
				ManagementClass mc = new ManagementClass("win32_processor");
				foreach (var o in mc.GetInstances())
				{
					ManagementObject mo = (ManagementObject)o;
					// Only the first processor instance is read; if WMI fails, this part is left
					// empty.
					AProcessorID = mo.Properties["processorID"].Value.ToString();
					break;
				}
			}
			catch
			{
				AProcessorID = string.Empty;
			}
			string AVolumeSerialNumber = string.Empty;
			try
			{
				string ADrive = "C";
				ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + ADrive + ":\"");
				disk.Get();
				AVolumeSerialNumber = disk["VolumeSerialNumber"].ToString();
			}
			catch
			{
				AVolumeSerialNumber = string.Empty;
			}
			ABase = AProductName + AProcessorID + AVolumeSerialNumber;
			byte[] bytes = Encoding.ASCII.GetBytes(ABase);
			SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
			byte[] hash = sha1.ComputeHash(bytes);
			// The ID is the first 8 Base32 characters of the SHA-1 of the base string.
			ACompID = tBase32.ToBase32String(hash).Substring(0, 8);
			//
			ushort crc = 0x0000;
			for (int i = 0; i < ACompID.Length; i++)
			{
				crc = tCRC16.CalcByte(crc, (byte)ACompID[i]);
			}
			// The low byte of a CRC16 over those 8 characters is appended as two hex digits, which
			// gives a 10-character ID.
			ACompID += (crc & 0x00ff).ToString("X2");
		}
		public string ComputerID { get { return ACompID; } }
		public bool IsCompatible { get { return (ABase.Length > 0); } }
		public bool DoCheckLicense()
		{
			string ALic = tRegistryClass.ReadRegistryString("Velnoria",
				ARegName, "Lic", string.Empty);
			if (ALic.Length > 0)
			{
				try
				{
					using (Aes AesAlg = Aes.Create())
					{
						AesAlg.Key = ACryptoKey;
						AesAlg.IV = ACryptoIV;
						// Aes.Create defaults to CBC mode with PKCS7 padding, which must match the
						// settings in DoRegisterLicense.
						ICryptoTransform CTDecryptor = AesAlg.CreateDecryptor(AesAlg.Key, AesAlg.IV);
						using (MemoryStream MSDecrypt = new MemoryStream(Convert.FromBase64String(ALic)))
						{
							using (CryptoStream CSDecrypt = new CryptoStream(MSDecrypt, CTDecryptor, CryptoStreamMode.Read))
							{
								using (StreamReader SWDecrypt = new StreamReader(CSDecrypt))
								{
									string licDecrypted = SWDecrypt.ReadToEnd();
									// The decrypted text must equal the base string exactly, so
									// new hardware values make the stored license fail.
									return licDecrypted.Equals(ABase);
								}
							}
						}
					}
				}
				catch
				{
					// Bad Base64, a wrong key or bad padding all end up here as an invalid
					// license.
					return false;
				}
			}
			return false;
		}
		public bool DoRegisterLicense()
		{
			try
			{
				using (Aes AesAlg = Aes.Create())
				{
					AesAlg.Key = ACryptoKey;
					AesAlg.IV = ACryptoIV;
					ICryptoTransform CTEncryptor = AesAlg.CreateEncryptor(AesAlg.Key, AesAlg.IV);
					using (MemoryStream MSEncrypt = new MemoryStream())
					{
						using (CryptoStream CSEncrypt = new CryptoStream(MSEncrypt, CTEncryptor, CryptoStreamMode.Write))
						{
							using (StreamWriter SWEncrypt = new StreamWriter(CSEncrypt))
							{
								//Write all data to the stream.
								SWEncrypt.Write(ABase);
							}
							// ToArray is read only after the writer's using block closes it, which
							// flushes the final padded block; MemoryStream.ToArray still works
							// after the stream is closed.
							string ALic = Convert.ToBase64String(MSEncrypt.ToArray());
							return tRegistryClass.WriteRegistryString("Velnoria",
								ARegName, "Lic", ALic);
						}
					}
				}
			}
			catch
			{
				return false;
			}
		}
		public bool DoProcessStartup(out string AMessage)
		{
			if (!IsCompatible)
			{
				AMessage = "Application cannot run on this machine.";
				return false;
			}
			if (DoCheckLicense())
			{
				AMessage = string.Empty;
				return true;
			}
			FLicenseAgreement FLA = new FLicenseAgreement(true);
			FLA.ShowDialog();
			if (FLA.DialogResult == DialogResult.OK)
			{
				FLicense FL = new FLicense(ComputerID);
				FL.ShowDialog();
				if (FL.DialogResult == DialogResult.OK)
				{
					// The new entry is checked again before success is reported; a failed registry
					// write gives the permissions message.
					if (DoRegisterLicense())
					{
						FL.Close();
						FL = new FLicense(ComputerID);
						if (DoCheckLicense())
						{
							AMessage = "Application registered successfully.";
							return true;
						}
					}
					AMessage = "Application had been denied to register under your account permissions.\r\nPlease, verify your account has administrative rights.";
					return false;
				}
				AMessage = string.Empty;
				return false;
			}
			else if (FLA.DialogResult == DialogResult.Abort)
			{
				AMessage = "Please, uninstall this software from your computer.";
				return false;
			}
			AMessage = string.Empty;
			return false;
		}
	}
	#endregion
}
