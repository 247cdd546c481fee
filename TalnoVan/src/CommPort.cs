/*
 * Runs one set of Open, Read, Write, flush and line-control calls over either a Windows serial
 * port or a TCP socket, and the public useSocket field picks the path on every call. The serial
 * path calls kernel32 through an integer handle. Set PortNum, BaudRate, ByteSize, Parity and
 * StopBits before Open, or targetIP and socketPort with useSocket, because Open reads them once.
 * Open leaves serial reads non-blocking, and SetBlocking later makes them wait up to a total
 * timeout. hComm and sock hold the open state between calls. In socket mode the flush and
 * line-control methods do nothing, and the line-control ones return true.
 */
using System;

namespace TalnoVan
{
	public class CommPort
	{
		/// <summary>
		/// The handle comes back as an int and is kept in hComm. INVALID_HANDLE_VALUE (-1) marks a
		/// failed open.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern int CreateFile(
			string lpFileName, 
			uint dwDesiredAccess, 
			int dwShareMode, 
			int lpSecurityAttributes,  
			int dwCreationDisposition,
			int dwFlagsAndAttributes,
			int hTemplateFile);

		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern bool GetCommState(int hFile, ref DCB lpDCB);
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern bool BuildCommDCB(string lpDef, ref DCB lpDCB);
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern bool SetCommState(int hFile, ref DCB lpDCB);
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern bool GetCommTimeouts(int hFile, ref COMMTIMEOUTS lpCommTimeouts);
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern bool SetCommTimeouts(int hFile, ref COMMTIMEOUTS lpCommTimeouts);
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern bool EscapeCommFunction(int hFile, int dwFunc);
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern bool PurgeComm(int hFile, int dwFlags);
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern bool SetupComm(int hFile, int dwInQueue, int dwOutQueue);
		/// <summary>
		/// Both ReadFile and WriteFile are called with 0 for the overlapped pointer on a handle
		/// opened without flags, so each call finishes synchronously under the timeouts set by Open
		/// or SetBlocking.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern bool ReadFile(
			int hFile, 
			byte[] lpBuffer, 
			int nNumberOfBytesToRead, 
			ref int lpNumberOfBytesRead, 
			int lpOverlapped	        
			);	
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern bool WriteFile(
			int hFile, 
			byte[] lpBuffer, 
			int nNumberOfBytesToWrite, 
			ref int lpNumberOfBytesWritten, 
			int lpOverlapped	        
			);	
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern bool CloseHandle(
			int hObject 	// handle to object
			);	                      
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern uint GetLastError();

		private const uint GENERIC_READ                     = 0x80000000;
		private const uint GENERIC_WRITE                    = 0x40000000;
		private const int OPEN_EXISTING                     = 3;
		private const int INVALID_HANDLE_VALUE              = -1;
		private const uint MAXDWORD                         = 0xffffffff;

		// Bits for DCB structure flags parameter
		private const uint DCB_fBinary                       = 0x00000001;
		private const uint DCB_fParity                       = 0x00000002;
		private const uint DCB_fOutxCtsFlow                  = 0x00000004;
		private const uint DCB_fOutxDsrFlow                  = 0x00000008;
		/// <summary>
		/// DCB_fDtrControl masks a two-bit field, and the three DTR values below are its settings
		/// 0, 0x10 and 0x20.
		/// </summary>
		private const uint DCB_fDtrControl                   = 0x00000030;
		private const uint DTR_CONTROL_DISABLE               = 0x00000000;
		private const uint DCB_DTR_CONTROL_ENABLE            = 0x00000010;
		private const uint DCB_DTR_CONTROL_HANDSHAKE         = 0x00000020;
		private const uint DCB_fDsrSensitivity               = 0x00000040;
		private const uint DCB_fTXContinueOnXoff             = 0x00000080;
		private const uint DCB_fOutX                         = 0x00000100;
		private const uint DCB_fInX                          = 0x00000200;
		private const uint DCB_fErrorChar                    = 0x00000400;
		private const uint DCB_fNull                         = 0x00000800;
		/// <summary>
		/// DCB_fRtsControl is also a two-bit field, so a new RTS value is only correct after this
		/// mask has been cleared from flags.
		/// </summary>
		private const uint DCB_fRtsControl                   = 0x00003000;
		private const uint DCB_RTS_CONTROL_DISABLE           = 0x00000000;
		private const uint DCB_RTS_CONTROL_ENABLE            = 0x00001000;
		private const uint DCB_RTS_CONTROL_HANDSHAKE         = 0x00002000;
		private const uint DCB_RTS_CONTROL_TOGGLE            = 0x00003000;
		private const uint DCB_fAbortOnError                 = 0x00004000;

		private const int COMM_FUNC_SETRTS                 = 3;
		private const int COMM_FUNC_CLRRTS                 = 4;
		private const int COMM_FUNC_SETDTR                 = 5;
		private const int COMM_FUNC_CLRDTR                 = 6;


		private const int PURGE_TXABORT =0x0001;  // Kill the pending/current writes to the comm port.
		private const int PURGE_RXABORT =0x0002;  // Kill the pending/current reads to the comm port.
		private const int PURGE_TXCLEAR =0x0004;  // Kill the transmit queue if there.
		private const int PURGE_RXCLEAR =0x0008;  // Kill the typeahead buffer if there.

		/// <summary>
		/// All values are in milliseconds. They are declared as int, so -1 stands for MAXDWORD in
		/// ReadIntervalTimeout.
		/// </summary>
		private struct COMMTIMEOUTS
		{
			public int ReadIntervalTimeout;
			public int ReadTotalTimeoutMultiplier;
			public int ReadTotalTimeoutConstant;
			public int WriteTotalTimeoutMultiplier;
			public int WriteTotalTimeoutConstant;
		}

		/// <summary>
		/// Fields follow the kernel32 DCB order and are passed by ref. flags packs the one-bit and
		/// two-bit fields whose masks are the DCB_ constants.
		/// </summary>
		public struct DCB
		{
			public int DCBlength;           /* sizeof(DCB)                     */
			public int BaudRate;            /* Baudrate at which running       */
			public uint flags;
			public ushort wReserved;		/* not currently used              */
			public ushort XonLim;           /* Transmit XON threshold          */
			public ushort XoffLim;          /* Transmit XOFF threshold         */
			public byte ByteSize;           /* Number of bits/byte, 4-8        */
			public byte Parity;             /* 0-4=None,Odd,Even,Mark,Space    */
			public byte StopBits;           /* 0,1,2 = 1, 1.5, 2               */
			public char XonChar;            /* Tx and Rx XON character         */
			public char XoffChar;           /* Tx and Rx XOFF character        */
			public char ErrorChar;          /* Error replacement char          */
			public char EofChar;            /* End of Input character          */
			public char EvtChar;            /* Received Event character        */
			public ushort wReserved1;		/* reserved; do not use     */
		}

		struct OVERLAPPED 
		{
			public int Internal;
			public int InternalHigh;
			public int Offset;
			public int OffsetHigh;
			public int hEvent;
		}

		/// <summary>
		/// The defaults open COM1 at 19200 baud with 8 data bits, parity 0 (none) and StopBits 0
		/// (one stop bit), per the DCB field comments.
		/// </summary>
		public int PortNum = 1;
		public int BaudRate = 19200;
		public byte ByteSize = 8;
		public byte Parity = 0;
		public byte StopBits = 0;
		public bool Opened = false;
		public bool	useSocket;
		/// <summary>
		/// -1 means no serial handle. Read, Write, Close and the flush and line methods check
		/// against it before touching the port.
		/// </summary>
		private int hComm = CommPort.INVALID_HANDLE_VALUE;
		/// <summary>
		/// Holds the last timeout given to SetBlocking, which GetBlocking returns.
		/// </summary>
		private int blockTime = 0;
		private System.Net.Sockets.Socket sock = null;
		/// <summary>
		/// ReadSocket returns this shared zero-length array when it has nothing to read, so callers
		/// get an empty array instead of null.
		/// </summary>
		private byte[]	emptyRead = new byte[0];

		public int				socketPort;
		public string			targetIP;

		public CommPort()
		{
			useSocket = false;
		}

		public void Open()
		{
			if(useSocket)
			{
				OpenSocket();
				Opened = true;
				return;
			}

			DCB dcb = new DCB();
			COMMTIMEOUTS cto = new COMMTIMEOUTS();

			// With PortNum 3 the device name is \\.\COM3. Share mode 0 asks for exclusive access.
			hComm = CreateFile("\\\\.\\COM" + PortNum,  GENERIC_READ | GENERIC_WRITE, 0, 0, 
				OPEN_EXISTING, 0, 0);

			// If CommPort opened successfully, Initialize CommPort.
			if(hComm == INVALID_HANDLE_VALUE)
				throw new ApplicationException("Comm Port " + PortNum + " Can Not Be Opened");
			
			// Requests a 16384-byte input queue and a 1024-byte output queue. A failure closes the
			// handle before throwing.
			if(!SetupComm(hComm, 16384, 1024))
			{
				Close();
				throw new ApplicationException("Buffer cannot be set");
			}

			GetCommTimeouts(hComm, ref cto);
			// A ReadIntervalTimeout of -1 with both read totals at zero makes ReadFile return at
			// once with whatever is already buffered, possibly nothing. The zero write values mean
			// writes have no timeout.
			cto.ReadIntervalTimeout = -1;
			cto.ReadTotalTimeoutConstant = 0;
			cto.ReadTotalTimeoutMultiplier = 0;
			cto.WriteTotalTimeoutMultiplier = 0;
			cto.WriteTotalTimeoutConstant = 0;

			SetCommTimeouts(hComm, ref cto);

			// GetCommState fills in the current settings, so fields not assigned below keep their
			// driver values.
			GetCommState(hComm, ref dcb);

			dcb.BaudRate = BaudRate;
			// Clearing flags first leaves only binary mode, the parity check and DTR enabled. The
			// RTS field ends at 0 (disabled), with no CTS/DSR or XON/XOFF flow control.
			dcb.flags = 0;
			dcb.flags |= DCB_fBinary;
			// For example, Parity 2 (even) turns on parity checking, while Parity 0 leaves it off.
			if(Parity > 0)
				dcb.flags |= DCB_fParity;
			dcb.flags |= 0;
			dcb.flags |= DCB_DTR_CONTROL_ENABLE;
			dcb.Parity = Parity;
			dcb.ByteSize = ByteSize;
			dcb.StopBits = StopBits;

			if(!SetCommState(hComm,ref dcb))
			{
				Close();
				throw new ApplicationException("Comm Port Can Not Be Opened");
			}

			// always clear the port after opening
			flushRx();
			Opened = true;
		}

		/// <summary>
		/// On the serial path a second call finds hComm at -1 and does nothing. The socket path
		/// hands off to CloseSocket and leaves Opened unchanged.
		/// </summary>
		public void Close()
		{
			if(useSocket)
			{
				CloseSocket();
				return;
			}

			if(hComm != INVALID_HANDLE_VALUE)
			{
				CloseHandle(hComm);
				hComm = INVALID_HANDLE_VALUE;
				Opened = false;
			}
		}

		/// <summary>
		/// Discards unread input and aborts pending reads, and does nothing when the port is
		/// closed.
		/// </summary>
		public void flushRx()
		{
			if(useSocket)
			{
				return;
			}

			if(hComm != INVALID_HANDLE_VALUE)
				PurgeComm(hComm,PURGE_RXABORT|PURGE_RXCLEAR); // clear the port 
		}

		/// <summary>
		/// Discards output not yet sent and aborts pending writes, and does nothing when the port
		/// is closed.
		/// </summary>
		public void flushTx()
		{
			if(useSocket)
			{
				return;
			}

			if(hComm != INVALID_HANDLE_VALUE)
				PurgeComm(hComm,PURGE_TXABORT|PURGE_TXCLEAR); // clear the port
		}

		public void flush()
		{
			flushRx();
			flushTx();
		}

		/// <summary>
		/// Reads the current state so the settings from Open are kept, then sets RTS to toggle
		/// mode. In that mode the driver raises RTS only while bytes are waiting to be sent. The
		/// DTR field is cleared and set back to enable, and the result of SetCommState is returned.
		/// </summary>
		public bool set485Handshaking()
		{
			if(useSocket)
			{
				return true;
			}

			DCB dcb=new DCB();
			GetCommState(hComm,ref dcb);
			
			dcb.flags &=~DCB_fRtsControl;
			dcb.flags |= DCB_RTS_CONTROL_TOGGLE;
			dcb.flags &=~( DCB_DTR_CONTROL_ENABLE | DCB_DTR_CONTROL_HANDSHAKE );
			
			dcb.flags |= DCB_DTR_CONTROL_ENABLE;

			return SetCommState(hComm,ref dcb);
		}

		/// <summary>
		/// Clearing the RTS field already leaves it at 0 (disabled), so OR-ing in
		/// DCB_RTS_CONTROL_DISABLE adds nothing.
		/// </summary>
		public bool set232Handshaking()
		{
			if(useSocket)
			{
				return true;
			}

			DCB dcb=new DCB();
			GetCommState(hComm,ref dcb);
			
			dcb.flags &=~DCB_fRtsControl;
			dcb.flags |= DCB_RTS_CONTROL_DISABLE;

			return SetCommState(hComm,ref dcb);
		}

		/// <summary>
		/// Returns false when no serial handle is open, and otherwise returns EscapeCommFunction's
		/// result. assertRTS and the two deassert methods follow the same pattern.
		/// </summary>
		public bool assertDTR()
		{
			if(useSocket)
			{
				return true;
			}

			bool result = false;
			if(hComm != INVALID_HANDLE_VALUE)
				result = EscapeCommFunction(hComm,COMM_FUNC_SETDTR);
			return result;
		}

		public bool deassertDTR()
		{
			if(useSocket)
			{
				return true;
			}

			bool result = false;
			if(hComm != INVALID_HANDLE_VALUE)
				result = EscapeCommFunction(hComm,COMM_FUNC_CLRDTR);
			return result;
		}

		public bool assertRTS()
		{
			if(useSocket)
			{
				return true;
			}

			bool result = false;
			if(hComm != INVALID_HANDLE_VALUE)
				result = EscapeCommFunction(hComm,COMM_FUNC_SETRTS);
			return result;
		}

		public bool deassertRTS()
		{
			if(useSocket)
			{
				return true;
			}

			bool result = false;
			if(hComm != INVALID_HANDLE_VALUE)
				result = EscapeCommFunction(hComm,COMM_FUNC_CLRRTS);
			return result;
		}

		/// <summary>
		/// rxTimeout is in milliseconds, and 0 restores the non-blocking reads that Open sets up.
		/// With 500, the interval timer is turned off and ReadFile waits up to 500 ms in total for
		/// the requested bytes, returning fewer if time runs out.
		/// </summary>
		public void SetBlocking(int rxTimeout)
		{
			this.blockTime = rxTimeout;

			// blockTime is stored before this check, so GetBlocking reports it in both modes.
			if(useSocket)
			{
				return;
			}

			COMMTIMEOUTS cto = new COMMTIMEOUTS();
			GetCommTimeouts(hComm,ref cto);

			if(rxTimeout == 0)
			{
				cto.ReadIntervalTimeout = -1;
				cto.ReadTotalTimeoutConstant = 0;
				cto.ReadTotalTimeoutMultiplier = 0;
				cto.WriteTotalTimeoutMultiplier = 0;
				cto.WriteTotalTimeoutConstant = 0; 

			}
			else
			{
				cto.ReadIntervalTimeout = 0;
				cto.ReadTotalTimeoutConstant = rxTimeout;
				cto.ReadTotalTimeoutMultiplier = 0;
				cto.WriteTotalTimeoutMultiplier = 0;
				cto.WriteTotalTimeoutConstant = 0;
			}

			SetCommTimeouts(hComm,ref cto);
		}

		public int GetBlocking()
		{
			return this.blockTime;
		}

		/// <summary>
		/// Returns a new array sized to the bytes actually read. For example, a request for 10 with
		/// 4 bytes buffered returns a 4-byte array. Throws only on the serial path when the port is
		/// not open.
		/// </summary>
		public byte[] Read(int NumBytes)
		{
			if(useSocket)
			{
				return(this.ReadSocket(NumBytes));
			}

			byte[] tempBuffer = new byte[NumBytes];
			byte[] finalBuffer;

			if(hComm != INVALID_HANDLE_VALUE)
			{
				int cnt = 0;
				// cnt starts at 0, so a read that gets nothing yields an empty array.
				ReadFile(hComm,tempBuffer,NumBytes,ref cnt,0);
				finalBuffer = new byte[cnt];
				Array.Copy(tempBuffer,finalBuffer,cnt);
			}
			else
				throw new ApplicationException("Comm Port Not Open");
			return finalBuffer;
		}

		/// <summary>
		/// Sends the whole array in one WriteFile call. The count written goes into cnt and is not
		/// returned.
		/// </summary>
		public void Write(byte[] WriteBytes)
		{
			if(useSocket)
			{
				this.WriteSocket(WriteBytes);
				return;
			}

			if(hComm != INVALID_HANDLE_VALUE)
			{
				int cnt=0;
				WriteFile(hComm,WriteBytes,WriteBytes.Length,ref cnt,0);
			}
			else
				throw new ApplicationException("Comm Port Not Open");

		}

		/// <summary>
		/// Does nothing if a socket already exists. It resolves targetIP and tries each address in
		/// turn with a TCP socket of that address family, keeping the first one that connects.
		/// Errors are printed to the console and sock stays null. Open still sets Opened in that
		/// case, and later reads return empty arrays while writes do nothing.
		/// </summary>
		private void OpenSocket()
		{
			if(this.sock == null)
			{
				try
				{
					System.Net.IPHostEntry	IPHostInfo = System.Net.Dns.Resolve(this.targetIP);
					foreach( System.Net.IPAddress Address in IPHostInfo.AddressList )
					{
						System.Net.IPEndPoint	endpoint = new System.Net.IPEndPoint(Address,this.socketPort);
						this.sock = new System.Net.Sockets.Socket(Address.AddressFamily,System.Net.Sockets.SocketType.Stream,System.Net.Sockets.ProtocolType.Tcp);
						try
						{
							this.sock.Connect(endpoint);
						}
						catch( System.Net.Sockets.SocketException se )
						{
							System.Console.WriteLine(se.Message);
						}
						if(this.sock.Connected)
						{
							// With Blocking off, Receive and Send do not wait. ReadSocket uses
							// Available so it never asks for more than has arrived.
							this.sock.Blocking = false;
							break;
						}
						else
						{
							this.sock.Close();
							this.sock = null;
						}
					}
				}
				catch( System.ArgumentNullException ane )
				{
					System.Console.WriteLine(ane.Message);
				}
				catch( System.ArgumentOutOfRangeException aore )
				{
					System.Console.WriteLine(aore.Message);
				}
				catch( System.Net.Sockets.SocketException se )
				{
					System.Console.WriteLine(se.Message);
				}
			}
		}

		/// <summary>
		/// Shuts down both directions only while connected, then closes the socket and sets sock to
		/// null so the next Open builds a new connection.
		/// </summary>
		private void CloseSocket()
		{
			if(this.sock != null)
			{
				if(this.sock.Connected)
				{
					this.sock.Shutdown(System.Net.Sockets.SocketShutdown.Both);
				}
				this.sock.Close();
				this.sock = null;
			}
		}

		/// <summary>
		/// Caps the request at Available. For example, a request for 10 with 3 bytes waiting
		/// returns a 3-byte array.
		/// </summary>
		private byte[] ReadSocket(int NumBytes)
		{
			if(this.sock == null)
				return this.emptyRead;

			int available = this.sock.Available;
			if(available <= 0)
				return this.emptyRead;
			else if(available < NumBytes) 
				NumBytes = available;

			byte[] recdData = new byte[NumBytes];
			this.sock.Receive(recdData);
			return recdData;
		}

		/// <summary>
		/// Sends the whole array. Exceptions are printed and swallowed, and the call does nothing
		/// when there is no socket.
		/// </summary>
		private void WriteSocket(byte[] WriteBytes)
		{
			if(this.sock != null)
			{
				try
				{
					this.sock.Send(WriteBytes);
				}
				catch( System.ArgumentNullException ane )
				{
					System.Console.WriteLine(ane.Message);
				}
				catch( System.ObjectDisposedException ode )
				{
					System.Console.WriteLine(ode.Message);
				}
				catch( System.Net.Sockets.SocketException se )
				{
					System.Console.WriteLine(se.Message);
				}
			}
		}
	}
}
