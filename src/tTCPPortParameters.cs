/*
 * Holds the connection settings that TCPPortClass reads when its thread starts; by default there
 * is no encryption, the IV is random and no password is sent.
 */
namespace TagTracker
{
	public class tTCPPortParameters
	{
		public int APort;
		public string AAddress;
		public bool F_Encrypted;
		public byte[] AES_Key;
		public byte[] AES_IV;
		public bool F_RandomIV;
		public bool F_Password;
		public byte[] Password;
		public tTCPPortParameters()
		{
			APort = 0;
			AAddress = "";
			F_Encrypted = false;
			AES_Key = new byte[32];
			AES_IV = new byte[16];
			F_RandomIV = true;
			F_Password = false;
			Password = new byte[16];
		}
	}

}
