/*
 * Runs one TCP client connection on a long-running background task, with optional AES encryption,
 * and trades bytes with callers through two blocking queues. Callers queue outgoing bytes with the
 * Send methods and drain incoming bytes with Read and the GetReceived methods. The connection
 * thread resolves the address and connects, starts an asynchronous read loop that fills the
 * receive queue, and runs a sender task that empties the transmit queue onto the socket. DoStop or
 * a zero-byte read cancels the shared token, which ends the sender, releases the thread and closes
 * every stream in its finally block.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace TagTracker {
	#region --- TCPPort ---
	public class TCPPortClass
	{
		private Task task;
		private CancellationTokenSource cts;
		private bool F_Ready;
		private string AStatus;
		private bool F_Connected;
		private NetworkStream ReadStream;
		private NetworkStream WriteStream;
		private CryptoStream ReadCryptoStream;
		private CryptoStream WriteCryptoStream;
		/// <summary>
		/// Filled by the read callbacks and drained by the public read methods.
		/// </summary>
		private BlockingCollection<byte> TCPPortRec;
		/// <summary>
		/// Filled by the Send methods and drained only by the sender task.
		/// </summary>
		private BlockingCollection<byte> TCPPortTrmt;
		/// <summary>
		/// Holds a partial line between calls to GetReceivedASCIIString.
		/// </summary>
		private List<byte> sb = new List<byte>();
		private tTCPPortParameters TCPPortParameters;
		/// <summary>
		/// Each asynchronous read takes at most 16 bytes, which is also one cipher block.
		/// </summary>
		private byte[] rec_buffer = new byte[16];
		private byte[] send_buffer = new byte[1024];
		//
		public TCPPortClass()
		{
			F_Ready = false;
			AStatus = "Closed";
			F_Connected = false;
			TCPPortRec = new BlockingCollection<byte>();
			TCPPortTrmt = new BlockingCollection<byte>();
			TCPPortParameters = new tTCPPortParameters();
			//
			cts = new CancellationTokenSource();
			// The task is created but not started; DoStart starts it, and a Task can be started
			// only once, so one instance serves one connection.
			task = new Task(obj => TCPPort_Thread(), $"{Assembly.GetExecutingAssembly().GetName().Name}.TCPPort", cts.Token, TaskCreationOptions.LongRunning);
		}
		//
		private void TCPPort_Thread()
		{
			F_Ready = false;
			ReadStream = null;
			WriteStream = null;
			ReadCryptoStream = null;
			WriteCryptoStream = null;
			TcpClient tcp = null;
			RijndaelManaged crypto = null;
			try
			{
				byte AByte;
				// clear TCP recieve stream
				while (TCPPortRec.TryTake(out AByte)) ;
				// clear TCP tramit stream
				while (TCPPortTrmt.TryTake(out AByte)) ;
				// connect to TCP server here
				IPAddress ip_address;
				string s = TCPPortParameters.AAddress;
				if (!(IPAddress.TryParse(s, out ip_address)))
				{
					// A host name is resolved through DNS and its first address is used.
					ip_address = Dns.GetHostEntry(s).AddressList[0];
				}
				IPEndPoint iPEndPoint = new IPEndPoint(ip_address, TCPPortParameters.APort);
				AStatus = $"Connecting to: {TCPPortParameters.AAddress}:{TCPPortParameters.APort}";
				//
				tcp = new TcpClient(iPEndPoint.AddressFamily);
				tcp.Connect(iPEndPoint);
				if (!tcp.Connected)
				{
					return;
				}
				if (cts.IsCancellationRequested)
				{
					return;
				}
				// Linger on with a zero timeout makes Close drop the socket at once instead of
				// waiting for unsent data.
				tcp.LingerState = new LingerOption(true, 0);
				AStatus = "Connected";
				F_Connected = tcp.Connected;
				//
				if (TCPPortParameters.F_Encrypted)
				{
					// A 256-bit key size needs a 32-byte AES_Key, the size the default parameters
					// allocate.
					crypto = new RijndaelManaged
					{
						KeySize = 256,
						Key = TCPPortParameters.AES_Key
					};
					if (TCPPortParameters.F_RandomIV)
					{
						// generate random IV
						crypto.GenerateIV();
					}
					else
					{
						crypto.IV = TCPPortParameters.AES_IV;
					}
					crypto.Mode = CipherMode.CFB;
					crypto.Padding = PaddingMode.None;
					// TCP client sends back IV
					byte[] AIV = crypto.IV;
					// The IV goes out in the clear before any encrypted data, so the server can
					// build the matching cipher.
					tcp.GetStream().Write(AIV, 0, AIV.Length);
					try
					{
						// read from the CryproStream - Server crypto
						ICryptoTransform decryptor = crypto.CreateDecryptor();
						ReadCryptoStream = new CryptoStream(tcp.GetStream(), decryptor, CryptoStreamMode.Read);
						ReadCryptoStream.BeginRead(rec_buffer, 0, rec_buffer.Length, new AsyncCallback(ReadCryptoCallback), ReadCryptoStream);
					} catch { }
					// write to the CryptoStream - Server crypto
					ICryptoTransform encryptor = crypto.CreateEncryptor();
					WriteCryptoStream = new CryptoStream(tcp.GetStream(), encryptor, CryptoStreamMode.Write);
					//
					Task tk_send_string = new Task((obj) =>
					{
						try
						{
							while (!cts.IsCancellationRequested)
							{
								// Every write is one whole 16-byte block. For example, if 5 bytes
								// are queued and the queue is still empty after the 50 ms wait,
								// bytes 5 to 15 are zeroed and the block is written. An empty
								// queue likewise sends a block of zeros each pass. A cancel breaks
								// out with fewer than 16 bytes, so nothing is written.
								int i = 0;
								while (i < 16)
								{
									if (TCPPortTrmt.TryTake(out send_buffer[i]))
									{
										i++;
									}
									else
									{
										Thread.Sleep(50);
										if (cts.IsCancellationRequested)
										{
											break;
										}
										if (TCPPortTrmt.TryTake(out send_buffer[i]))
										{
											i++;
										}
										else
										{
											while (i < 16)
											{
												send_buffer[i] = 0;
												i++;
											}
											break;
										}
									}
								}
								if (i == 16)
								{
									WriteCryptoStream.Write(send_buffer, 0, i);
								}
							}
						}
						catch { }
					}, $"{Assembly.GetExecutingAssembly().GetName().Name}.TCPCryptoSendThread", cts.Token);
					tk_send_string.Start();
					// this allows sometime for initial receptions/transmissions to occur
					Thread.Sleep(100);
					F_Ready = true;
					tk_send_string.Wait();
				}
				else
				{
					//
					try
					{
						ReadStream = tcp.GetStream();
						ReadStream.BeginRead(rec_buffer, 0, rec_buffer.Length, new AsyncCallback(ReadCallback), ReadStream);
					} catch { }
					// Reads and writes share the one NetworkStream of the client.
					WriteStream = tcp.GetStream();
					Task tk_send_string = new Task((obj) =>
					{
						try
						{
							while (!cts.IsCancellationRequested)
							{
								int i = 0;
								// Takes queued bytes in batches of up to 1024 and stops at the
								// first gap once it has any. It sleeps 50 ms only while it has
								// nothing, so 3 queued bytes go out as a single 3-byte write.
								while (i < send_buffer.Length)
								{
									if (TCPPortTrmt.TryTake(out send_buffer[i]))
									{
										i++;
									}
									else
									{
										if (i > 0)
										{
											break;
										}
										Thread.Sleep(50);
										if (cts.IsCancellationRequested)
										{
											break;
										}
									}
								}
								if (i > 0)
								{
									WriteStream.Write(send_buffer, 0, i);
								}
							}
						}
						catch { }
					}, $"{Assembly.GetExecutingAssembly().GetName().Name}.TCPSendThread", cts.Token);
					tk_send_string.Start();
					//
					if (TCPPortParameters.F_Password)
					{
						// Waits about 10 seconds for the prompt: 100 polls of 100 ms each.
						int timeout = 100;
						StringBuilder sb = new StringBuilder();
						while (timeout > 0 && !tk_send_string.IsCompleted)
						{
							Thread.Sleep(100);
							// Prompt text is taken out of the receive queue here, so callers never
							// see it.
							while (TCPPortRec.TryTake(out AByte))
							{
								sb.Append((char)AByte);
							}
							string AString = sb.ToString();
							if (AString.Contains("Password ? ") || AString.Contains("Password  :"))
							{
								byte[] NL = { 13 };
								// The password and a CR (13) go straight to the stream, bypassing
								// the transmit queue, before F_Ready is set.
								tcp.GetStream().Write(TCPPortParameters.Password, 0, TCPPortParameters.Password.Length);
								tcp.GetStream().Write(NL, 0, NL.Length);
								Thread.Sleep(500);
								break;
							}
							timeout--;
						}
					}
					//
					// this allows sometime for initial receptions/transmissions to occur
					Thread.Sleep(100);
					F_Ready = true;
					tk_send_string.Wait();
				}
			}
			catch
			{
				return;
			}
			finally
			{
				F_Ready = false;
				F_Connected = false;
				AStatus = "Closed";
				// close TCP connection here
				try
				{
					// Each close sits in its own try block, so one failure does not skip the rest.
					if (WriteCryptoStream != null)
					{
						WriteCryptoStream.Close();
					}
				} catch { }
				try
				{
					if (ReadCryptoStream != null)
					{
						ReadCryptoStream.Close();
					}
				} catch { }
				try
				{
					if (WriteStream != null)
					{
						WriteStream.Close();
					}
				} catch { }
				try
				{
					if (ReadStream != null)
					{
						ReadStream.Close();
					}
				} catch { }
				try
				{
					if (crypto != null)
					{
						crypto.Clear();
					}
				} catch { }
				try
				{
					if (tcp != null)
					{
						tcp.Close();
					}
				} catch { }
			}
		}
		//
		private void ReadCallback(IAsyncResult ar)
		{
			try
			{
				// Copies the bytes of a finished read into the receive queue, then starts the next
				// read into the same buffer.
				if (ReadStream != null)
				{
					int count = ReadStream.EndRead(ar);
					if (count > 0)
					{
						for (int i = 0; i < count; i++)
						{
							TCPPortRec.TryAdd(rec_buffer[i]);
						}
					}
					// A read of no bytes is the end of the stream: the reader has closed the connection.
					if (count == 0) cts.Cancel();
					else if (!cts.IsCancellationRequested)
					{
						ReadStream.BeginRead(rec_buffer, 0, rec_buffer.Length, new AsyncCallback(ReadCallback), ReadStream);
					}
				}
			} catch { }
		}
		//
		private void ReadCryptoCallback(IAsyncResult ar)
		{
			try
			{
				// Does the same as ReadCallback, but the bytes are already decrypted by the
				// CryptoStream.
				if (ReadCryptoStream != null)
				{
					int count = ReadCryptoStream.EndRead(ar);
					if (count > 0)
					{
						for (int i = 0; i < count; i++)
						{
							TCPPortRec.TryAdd(rec_buffer[i]);
						}
					}
					// A read of no bytes is the end of the stream: the reader has closed the connection.
					if (count == 0) cts.Cancel();
					else if (!cts.IsCancellationRequested)
					{
						ReadCryptoStream.BeginRead(rec_buffer, 0, rec_buffer.Length, new AsyncCallback(ReadCryptoCallback), ReadCryptoStream);
					}
				}
			} catch { }
		}
		//
		public void DoStart(tTCPPortParameters AParams)
		{
			// The parameters must be set before the task starts, because the thread reads them as
			// it begins.
			TCPPortParameters = AParams;
			task.Start();
		}
		//
		public void DoStop() 
		{
			// Cancelling ends the sender loop, so the thread closes the connection and finishes.
			cts.Cancel();
		}
		//
		public bool IsAlive() 
		{
			if (task == null) 
			{
				return false;
			} 
			else 
			{
				// A task that has not been started is not completed, so it counts as alive before
				// DoStart.
				return (!task.IsCompleted);
			}
		}
		//
		public void DoWait() 
		{
			while (IsAlive()) Application.DoEvents();
		}
		//
		public bool IsConnected() 
		{
			return (F_Connected && F_Ready);
		}
		//
		public string GetStatus() 
		{
			return AStatus;
		}
		//
		public int Read(byte[] ABuffer, int AIndex, int ALength)
		{
			int n = 0;
			// Copies up to ALength queued bytes into ABuffer from AIndex and returns how many were
			// copied; it returns 0 until the connection is ready.
			if (F_Ready)
			{
				while ((n < ALength) && (TCPPortRec.TryTake(out ABuffer[AIndex + n])))
				{
					n++;
				}
			}
			return n;
		}
		//
		public byte[] GetReceived()
		{
			byte AByte;
			List<byte> result = new List<byte>();
			if (F_Ready)
			{
				while (TCPPortRec.TryTake(out AByte))
				{
					result.Add(AByte);
				}
			}
			return result.ToArray();
		}
		//
		public bool GetReceivedByte(out byte AByte)
		{
			// Unlike Read, this does not check F_Ready.
			if (TCPPortRec.TryTake(out AByte))
			{
				return true;
			}
			return false;
		}
		//
		public bool GetReceivedASCIIString(out string AString)
		{
			byte AByte;
			// Keeps only printable ASCII from 32 to 126 and ends a line at CR (13). For example,
			// 'O','K',10,13 gives "OK". Without a CR the partial text stays in sb and the method
			// returns false.
			while (TCPPortRec.TryTake(out AByte)) {
				if (AByte == 13) {
					AString = Encoding.UTF8.GetString(sb.ToArray());
					sb.Clear();
					return true;
				}
				if (AByte >= 32 && AByte < 127) {
					sb.Add(AByte);
				}
			}
			AString = string.Empty;
			return false;
		}
		//
		public void SendByte(byte AByte)
		{
			TCPPortTrmt.TryAdd(AByte);
		}
		//
		public void Send(byte[] ABuffer, int AIndex, int ALength)
		{
			if (ALength > 0) 
			{
				for (int i = 0; i < ALength; i++) 
				{
					// Indexes past the end are skipped: a 4-byte buffer with AIndex 2 and ALength
					// 5 queues only bytes 2 and 3.
					if ((AIndex + i) < ABuffer.Length)
					{
						TCPPortTrmt.TryAdd(ABuffer[AIndex + i]);
					}
				}
			}
		}
		//
		public void SendBuffer(byte[] ABuffer)
		{
			if (ABuffer.Length > 0) 
			{
				for (int i = 0; i < ABuffer.Length; i++)
				{
					TCPPortTrmt.TryAdd(ABuffer[i]);
				}
			}
		}
		//
		public void SendString(string AString)
		{
			// The string is sent as UTF-8 bytes, so a non-ASCII character takes more than one
			// byte.
			byte[] ABuf = Encoding.UTF8.GetBytes(AString);
			if (ABuf.Length > 0)
			{
				for (int i = 0; i < ABuf.Length; i++)
				{
					TCPPortTrmt.TryAdd(ABuf[i]);
				}
			}
		}
	}
	#endregion

}
