/*
 * Wraps the native mek.dll exchange protocol as a TPO access object, declaring its extern entry
 * points and exposing managed wrappers. String arguments become zero-terminated UTF-16 byte arrays
 * before each call. SetCommunications and OpenDirect throw an Exception with text from
 * GetErrorDescription when the library returns nonzero. ExecuteSetting, GetErrorDescription and
 * ShowSetting pass straight through to the library and return its code.
 */
using System; 
using System.Runtime.InteropServices; 
using System.Text; 

namespace GARVIRIA
{

	class MEK : TPO 
	{

		[DllImport("Exchange\\mek.dll", EntryPoint = "SetCommunications", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		static extern int SetCommunications(Byte[] pFileName); 

		/// <summary>
		/// Throws on any nonzero result, where the Comm version of this method returns the code
		/// instead.
		/// </summary>
		public void SetCommunications(string FileName) 
		{ 
			// The file name goes to the native side as zero-terminated UTF-16 bytes.
			int ResultCode = SetCommunications((new UnicodeEncoding()).GetBytes(FileName + "\0")); 
			if (ResultCode != 0) throw (new Exception(GetErrorDescription(ResultCode))); 
		} 

		/// <summary> 
		/// Возвращает описание ошибки. 
		/// </summary> 
		[DllImport("Exchange\\mek.dll", EntryPoint = "GetErrorDescription", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		static extern int pGetErrorDescription(int ErrorCode, [In, Out] Byte[] pDescription, Byte Length); 

		/// <summary> 
		/// Выполняет настройку объекта доступа. 
		/// </summary> 
		[DllImport("Exchange\\mek.dll", EntryPoint = "ExecuteSetting", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		static extern int pExecuteSetting(Byte Action, [In, Out] Byte[] lpSetting, ref UInt32 pSizeOfSetting); 

		/// <summary> 
		/// Выводит на экран диалоговое окно. 
		/// </summary> 
		[DllImport("Exchange\\mek.dll", EntryPoint = "ShowSetting", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		static extern int pShowSetting(IntPtr pApp, IntPtr MainHWND); 

		public override int ShowSetting() 
		{ 
			return pShowSetting(new IntPtr(0), new IntPtr(0)); 
		} 

		/// <summary> 
		/// Возвращает видимое имя объекта доступа. 
		/// </summary> 
		public override string GetVisibleName()
		{ 
			return "Протокол обмена со счетчиком (IEC)"; 
		}

		/// <summary> 
		/// Возвращает описание ошибки. 
		/// </summary> 
		protected override int GetErrorDescription(int ErrorCode, Byte[] pDescription, Byte Length) 
		{ 
			return pGetErrorDescription(ErrorCode, pDescription, Length); 
		} 

		protected override int ExecuteSetting(Byte Action, ref Byte[] lpSetting, ref UInt32 pSizeOfSetting) 
		{ 
			// The buffer's contents are copied back after the call, so the caller sees what the
			// library wrote along with the size it reported.
			return pExecuteSetting(Action, lpSetting, ref pSizeOfSetting); 
		} 

		[DllImport("Exchange\\mek.dll", EntryPoint = "OpenDirect", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] 
		static extern int pOpenDirect(Byte[] identifier, Byte[] Password, UInt16 TimeOut, Byte Comm); 

		public void OpenDirect(string Identifier, string Password, UInt16 TimeOut, int Comm) 
		{ 
			UnicodeEncoding enc = new UnicodeEncoding(); 
			// Identifier and password are both passed as zero-terminated UTF-16 bytes.
			Byte[] _identifier = enc.GetBytes(Identifier + "\0");
			Byte[] _Password = enc.GetBytes(Password + "\0"); 
			// In the default unchecked context the int Comm is narrowed to its low 8 bits, so 3
			// stays 3 and 259 also becomes 3; TimeOut is passed through unchanged.
			int ResultCode = pOpenDirect(_identifier, _Password, TimeOut, (byte)Comm); 
			if (ResultCode != 0) throw new Exception(GetErrorDescription(ResultCode)); 
		}
	}

}
