/*
 * Wraps the native DrtRS232 serial-port library behind the TPO access-object interface. Private
 * extern declarations are paired with managed methods that turn strings into byte buffers. Most of
 * those methods turn a nonzero result code into an Exception whose text comes from
 * GetErrorDescription. The open state is kept on the native side and read with GetState. Activate
 * and DeActivate act only when that state differs from the one requested, and CommSendString
 * refuses to send while it is false. Each opening or closing calls ConnectToDevice first and then
 * the library's own Activate or DeActivate entry.
 */
using System; 
using System.Text; 
using System.Runtime.InteropServices; 

namespace GARVIRIA
{

	public class Comm : TPO 
	{

		protected const int R_ERR_PORT_NOT_OPEN = 1; 


		/// <summary> 
		/// Возвращает видимое имя объекта доступа. 
		/// </summary> 
		public override string GetVisibleName()
		{ 
			return "COMM"; 
		}


		[DllImport("Exchange\\DrtRS232.dll", EntryPoint = "SetCommunication", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		static extern int SetCommunications(Byte[] pFileName); 

		/// <summary>
		/// Unlike the MEK version of this method, a nonzero code is returned to the caller rather
		/// than thrown.
		/// </summary>
		public int SetCommunications(string FileName) 
		{ 
			// The file name goes to the native side as zero-terminated UTF-16 bytes, as in MEK.
			return SetCommunications(System.Text.Encoding.Unicode.GetBytes(FileName + "\0")); 
		} 

		public static ExchangeMonitorCallBack pexch;

		[DllImport("Exchange\\DrtRS232.dll", EntryPoint = "Activate", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		static extern int pActivate(IntPtr ParentHWND); 

		/// <summary> 
		/// Закрывает послед. порт. 
		/// </summary> 
		[DllImport("Exchange\\DrtRS232.dll", EntryPoint = "DeActivate", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		public static extern int pDeActivate(); 

		/// <summary> 
		/// Определить состояние объекта доступа. 
		/// </summary> 
		[DllImport("Exchange\\DrtRS232.dll", EntryPoint = "GetState", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		public static extern int GetState(ref bool State); 

		/// <summary> 
		/// Возвращает описание ошибки. 
		/// </summary> 
		[DllImport("Exchange\\DrtRS232.dll", EntryPoint = "GetErrorDescription", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		static extern int pGetErrorDescription(int ErrorCode, [In, Out] Byte[] pDescription, Byte Length); 

		/// <summary> 
		/// Выполняет настройку объекта доступа. 
		/// </summary> 
		[DllImport("Exchange\\DrtRS232.dll", EntryPoint = "ExecuteSetting", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		static extern int pExecuteSetting(Byte Action, [In, Out] Byte[] lpSetting, ref UInt32 pSizeOfSetting); 

		/// <summary> 
		/// Устанавливает объект обратного вызова, принимающий информацию о ходе обмена. 
		/// </summary> 
		[DllImport("Exchange\\DrtRS232.dll", EntryPoint = "SetExchangeMonitorCallBack", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		static extern int fSetExchangeMonitorCallBack(ExchangeMonitorCallBack pExchangeMonitorCallBack); 

		/// <summary>
		/// The native side may call this delegate later, so managed code must keep a reference to
		/// it for as long as it stays registered, because the marshaller does not keep it alive.
		/// </summary>
		public int SetExchangeMonitorCallBack(ExchangeMonitorCallBack pExchangeMonitorCallBack) 
		{ 
			return fSetExchangeMonitorCallBack(pExchangeMonitorCallBack); 
		} 

		/// <summary> 
		/// Выводит на экран диалоговое окно. 
		/// </summary> 
		[DllImport("Exchange\\DrtRS232.dll", EntryPoint = "ShowSetting", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		static extern int pShowSetting(IntPtr pApp, IntPtr MainHWND); 

		public override int ShowSetting() 
		{ 
			return pShowSetting(new IntPtr(0), new IntPtr(0)); 
		} 

		/// <summary> 
		/// Отправляет данные по послед. порту. 
		/// </summary> 
		[DllImport("Exchange\\DrtRS232.dll", EntryPoint = "SendString", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		static extern int SendString([In, Out] Byte[] lpBuf, UInt32 Length, ref UInt32 SendCount); 

		/// <summary> 
		/// Отправляет данные по послед. порту. 
		/// </summary> 
		protected int SendStringComm(string lpBuf, UInt32 Length, ref UInt32 SendCount) 
		{ 
			// Encoding.ASCII maps every char to exactly one byte, with chars above 127 becoming
			// '?', so a Length equal to the string length, as CommSendString passes, covers the
			// whole buffer.
			return SendString(Encoding.ASCII.GetBytes(lpBuf), Length, ref SendCount); 
		} 

		public int SendDirectCloseComm()
		{
			UInt32 Count = 0;
			// Sends a fixed four-byte sequence straight to the native SendString without checking
			// the port state, and the count of bytes sent is discarded.
			Byte[] lpBuf = new Byte[4]{33, 33, 33, 33 };
			return SendString(lpBuf, 4, ref Count);
		}

		[DllImport("Exchange\\DrtRS232.dll", EntryPoint = "ConnectToDevice", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		static extern int ConnectToDevice(Byte Action, SESSION Session, IntPtr ParentHWND); 

		/// <summary> 
		/// Получает данные из послед. порта. 
		/// </summary> 
		[DllImport("Exchange\\DrtRS232.dll", EntryPoint = "GetString", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		static extern int GetString([In, Out] Byte[] lpBuf, UInt32 Length, ref UInt32 ReceiveCount); 

		/// <summary> 
		/// Возвращает описание ошибки. 
		/// </summary> 
		protected override int GetErrorDescription(int ErrorCode, Byte[] pDescription, Byte Length) 
		{ 
			return pGetErrorDescription(ErrorCode, pDescription, Length); 
		} 

		protected override int ExecuteSetting(Byte Action, ref Byte[] lpSetting, ref UInt32 pSizeOfSetting) 
		{ 
			// The array is marshalled in and out, so the library fills the caller's buffer in
			// place and reports the used size through pSizeOfSetting; the array reference itself
			// is never replaced despite the ref.
			return pExecuteSetting(Action, lpSetting, ref pSizeOfSetting); 
		} 

		/// <summary> 
		/// Получает данные из послед. порта. 
		/// </summary> 
		protected int GetStringComm(Byte[] lpBuf, UInt32 Length, ref UInt32 ReceiveCount) 
		{ 
			return GetString(lpBuf, Length, ref ReceiveCount); 
		} 

		/// <summary> 
		/// Закрывает связь. 
		/// </summary> 
		public void DeActivate() 
		{ 
			bool State = false; 
			
			GetState(ref State); 
			if (State) 
			{ 
				// Closing is skipped when the library already reports a closed state. Otherwise
				// the device is disconnected with action 0 before the port itself is deactivated,
				// and the first failing step throws, so the second one is not run.
				int ResultCode = ConnectToDevice(0, new SESSION(), new IntPtr(0)); 
				if (ResultCode != 0) 
					throw (new Exception(GetErrorDescription(ResultCode))); 
				ResultCode = pDeActivate(); 
				if (ResultCode != 0) 
					throw (new Exception(GetErrorDescription(ResultCode))); 
			} 
		} 

		/// <summary> 
		/// Открывает связь. 
		/// </summary> 
		public void Activate() 
		{ 
			bool State = false; 
			
			GetState(ref State); 
			if (!State) 
			{ 
				// Mirrors DeActivate: action 1 connects to the device with an empty SESSION and no
				// parent window, and the port is activated only if that succeeds.
				int ResultCode = ConnectToDevice(1, new SESSION(), new IntPtr(0)); 
				if (ResultCode != 0) 
					throw (new Exception(GetErrorDescription(ResultCode))); 
				ResultCode = pActivate(new IntPtr(0)); 
				if (ResultCode != 0) 
					throw (new Exception(GetErrorDescription(ResultCode))); 
			} 
		} 

		public void CommSendString(string sendstr) 
		{ 
			bool State = false; 
			
			GetState(ref State); 
			if (!State) 
				throw (new Exception("Не открыт порт")); 
			
			UInt32 SC = 0; 
			int ResultCode = SendStringComm(sendstr, (UInt32)sendstr.Length, ref SC); 
			if (ResultCode != 0) 
				throw (new Exception(GetErrorDescription(ResultCode))); 
		} 

		public void CommGetString(ref string getstr) 
		{ 
			getstr = ""; 
			Byte[] gs = new Byte[100]; 
			UInt32 RC = 0; 
			// At most 10 bytes are requested even though the buffer holds 100, and RC reports how
			// many actually arrived; zero yields an empty string.
			int ResultCode = GetStringComm(gs, 10, ref RC); 
			if (ResultCode != 0) 
				throw (new Exception(GetErrorDescription(ResultCode))); 
			if (RC == 0) 
			{	getstr = ""; return; } 
			// Clearing the top bit keeps each received byte in the 7-bit ASCII range before
			// decoding, for example 0xC1 & 127 = 0x41.
			for (int i = 0; i < RC; i++) 
				gs[i] = (byte)(gs[i] & 127); 
			getstr = Encoding.ASCII.GetString(gs, 0, (int)RC); 
		} 
	}

}
