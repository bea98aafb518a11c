using System;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace TagTracker.Tests
{
	/// <summary>
	/// The Lantronix device search against a responder the test runs itself on 127.0.0.1, UDP port
	/// 30718; the test project's App.config points LantronixSearchAddress there.
	/// </summary>
	public class LantronixTests
	{
		/// <summary>
		/// Starts a search the way the device dialog does and waits for F_Done as its timer does.
		/// </summary>
		static TLantronix DoSearch()
		{
			// No test may send the query anywhere but this machine.
			Assert.Equal("127.0.0.1", ConfigurationManager.AppSettings["LantronixSearchAddress"]);
			TLantronix ALantronix = new TLantronix();
			ALantronix.DoInitializePIB();
			ALantronix.Search();
			Stopwatch AWatch = Stopwatch.StartNew();
			while (!ALantronix.F_Done && AWatch.ElapsedMilliseconds < 15000) Thread.Sleep(50);
			Assert.True(ALantronix.F_Done, "search did not finish");
			return ALantronix;
		}

		[Fact]
		public void SearchFindsDevice()
		{
			// 00 00 00 F7, firmware block (bytes 4 and 5 of it = product ID "X1"), serial, hardware address.
			byte[] AReply = new byte[30];
			AReply[3] = 0xF7;
			AReply[8] = (byte)'X';
			AReply[9] = (byte)'1';
			byte[] ASerial = { 0x01, 0x23, 0xAB, 0xCD };
			byte[] AMac = { 0x00, 0x20, 0x4A, 0x12, 0x34, 0x56 };
			Array.Copy(ASerial, 0, AReply, 20, 4);
			Array.Copy(AMac, 0, AReply, 24, 6);

			byte[] AQuery = null;
			using (UdpClient AResponder = new UdpClient(new IPEndPoint(IPAddress.Loopback, 30718)))
			{
				AResponder.Client.ReceiveTimeout = 10000;
				Thread AAnswer = new Thread(() =>
				{
					try
					{
						IPEndPoint AFrom = new IPEndPoint(IPAddress.Any, 0);
						AQuery = AResponder.Receive(ref AFrom);
						AResponder.Send(AReply, AReply.Length, AFrom);
					}
					catch (Exception) { }
				});
				AAnswer.Start();

				TLantronix ALantronix = DoSearch();
				Assert.True(AAnswer.Join(1000), "responder got no query");

				Assert.Equal(new byte[] { 0x00, 0x00, 0x00, 0xF6 }, AQuery);
				Assert.Equal("", ALantronix.ErrorMessage);
				Assert.Equal("", ALantronix.InfoMessage);
				Assert.Equal(1, ALantronix.DeviceListCount);
				Assert.Equal(0, ALantronix.DeviceSelected);

				TLantronix.TLantronixDevice ADevice = ALantronix.LantronixDevice[0];
				Assert.Equal("X1", ALantronix.GetDeviceID(ADevice));
				Assert.Equal("xPort-01", ALantronix.GetDeviceName(ADevice));
				Assert.Equal("Embedded Device Server", ALantronix.GetDeviceType(ADevice));
				Assert.Equal(1, ALantronix.GetDevicePorts(ADevice));
				Assert.Equal("00-20-4A-12-34-56", ALantronix.GetDeviceMAC(ADevice));
				Assert.Equal("01.23.AB.CD", ALantronix.GetDeviceSerial(ADevice));
				Assert.Equal("127.0.0.1", ALantronix.GetDeviceAddress(ADevice));
			}
		}

		[Fact]
		public void SearchWithNothingAnswering()
		{
			TLantronix ALantronix = DoSearch();

			Assert.Equal(0, ALantronix.DeviceListCount);
			Assert.Equal("", ALantronix.ErrorMessage);
			Assert.Equal("No Lantronix devices found.", ALantronix.InfoMessage);
		}
	}
}
