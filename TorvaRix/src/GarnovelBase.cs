/*
 * Extracts a native engine library embedded as a resource into a temp file, loads it with
 * LoadLibrary, and binds five of its exports to static delegates through GetProcAddress. The
 * constructor does these steps in order (write the file, load it, bind the exports, call the
 * engine's initialize export), and any failure stops the sequence. The module handle and delegates
 * are static, so every instance and the TalreRel wrapper share the library loaded last. The static
 * EnableExceptions flag decides everywhere whether a failure throws a GarnovelException or is
 * dropped silently. Helper methods size a NUL-filled text buffer, strip its NULs and turn an
 * engine error code into text.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Resources;
using System.Runtime.InteropServices;

namespace TorvaRix
{
	/// <summary>
	/// GarnovelException
	/// </summary>   
	public class GarnovelException : ApplicationException
	{
		/// <summary>
		/// Carries every failure the component reports, with the text built by the caller.
		/// </summary>
		public GarnovelException(string message) : base(message) {}
	}

	/// <summary>
	/// GarnovelBase
	/// </summary>  
	public class GarnovelBase
	{
		/// <summary>
		/// Delegate shapes for exports of the native library; LoadFun wraps each export's address
		/// in one of these.
		/// </summary>
		internal delegate TalreRel.enumError		aa_InitializeData();
		internal delegate TalreRel.enumError		aa_GetErrorInfo(TalreRel.enumError Err,[MarshalAs(UnmanagedType.LPWStr)]string Error);
		internal delegate TalreRel.enumDevStatus	aa_GetDevStatus();
		internal delegate TalreRel.enumEventType	aa_CheckNewEvent();
		/// <summary>
		/// All four values come back through out parameters; SetSMSValues in TalreRel is the
		/// caller.
		/// </summary>
		internal delegate Int64						aa_SetSMSParams(out Int32 param1,out Double pfValidityDays, out Int32 param2, out Double pfValiditySqrt);


		/// <summary>
		/// Static, so shared by all instances: the handle stays IntPtr.Zero until a LoadLibrary
		/// call succeeds, and the delegates below stay null until LoadFun binds them.
		/// </summary>
		internal static IntPtr	   hLib  = IntPtr.Zero;
		/// <summary>
		/// Process-wide switch read by every check and catch here; TalreRel.EnableExceptions writes
		/// it.
		/// </summary>
		internal static bool	   EnableExceptions = true;
		internal static aa_SetSMSParams   fSetSMSParams;
		internal static aa_InitializeData fInitializeData;
		internal static aa_GetErrorInfo   fGetErrorInfo;
		internal static aa_GetDevStatus   fGetDevStatus;
		internal static aa_CheckNewEvent  fCheckNewEvent;

		internal         string		   strTemp;
		internal         TalreRel.enumError Err;  
		/// <summary>
		/// Sentinel that TalreRel passes in each argument slot a setter is not changing, so one
		/// native call can update a single setting among several.
		/// </summary>
		internal         Int32			   _NO_CHANGE_INT_ = 32754; 
		internal         string		   strTempDllName = "";
		internal		 System.Random     rand = new System.Random();
		private          System.Resources.ResourceManager rm;


		[DllImport("kernel32.dll", EntryPoint="GetProcAddress")]
		private extern static IntPtr	GetProcAddress (IntPtr handle, string funcname);
		[DllImport("kernel32.dll", EntryPoint="LoadLibrary")]
		private extern static IntPtr	LoadLibrary (string funcname);
		[DllImport("kernel32.dll", EntryPoint="FreeLibrary")]
		private extern static IntPtr	FreeLibrary (IntPtr handle);


		public GarnovelBase()
		{
			byte[] tempbytes;

			// Only an instance whose direct base is System.Object, that is GarnovelBase itself,
			// extracts and loads; an instance of a derived class returns at once and relies on the
			// static handle and delegates already set.
			if(this.GetType().BaseType.FullName != "System.Object") return;

			
			try{
				// GetTempFileName creates a unique empty file and returns its path; only the
				// extension is then changed to "ksd", and that name is where the library is
				// written.
				strTempDllName = System.IO.Path.GetTempFileName();
				strTempDllName = System.IO.Path.ChangeExtension(strTempDllName,"ksd");

				if(strTempDllName != null && strTempDllName.Length > 0) {
					
					// CreateNew refuses a file that another process placed under this name first, and
					// FileShare.None keeps every other process out while the engine is written.
					System.IO.FileStream fs = new System.IO.FileStream(strTempDllName,
						System.IO.FileMode.CreateNew,System.IO.FileAccess.ReadWrite,System.IO.FileShare.None);
					if(fs==null) {
						if(EnableExceptions) throw new TorvaRix.GarnovelException("Exception : Open resource error! \r\r");
						return;
					}
					// The engine bytes come from the embedded resource "GarnovelDll" in the
					// "TorvaRix.Resource" set of this assembly.
					rm = new System.Resources.ResourceManager("TorvaRix.Resource", System.Reflection.Assembly.GetExecutingAssembly());
					tempbytes = (byte[])rm.GetObject("GarnovelDll") ?? new byte[0];
					// With exceptions disabled, a missing or empty resource still falls through, so
					// a zero-length file is written and LoadLibrary is expected to fail on it.
					if(tempbytes.Length == 0 && EnableExceptions)
					{
						fs.Close();
						if(EnableExceptions) throw new TorvaRix.GarnovelException("Exception : Read resource error! \r\r");
						return;
					}
					fs.Write(tempbytes, 0, tempbytes.Length);
					fs.Close();
					
					// LoadLibrary needs the bytes on disk, which is why the resource is first
					// written to a file.
					hLib = LoadLibrary(strTempDllName);
				}else{
					hLib = LoadLibrary(@"D:/Workings/_Zalnovan/TalreRel70/TalreRel.DLL/Output/GarnovelDll.dll");
					System.Windows.Forms.MessageBox.Show("Using TalreRel70/TalreRel.DLL/Output/GarnovelDll.dll");
				}
					
				// Zero means the load failed, for example on the empty file written when
				// exceptions are off.
				if(hLib == IntPtr.Zero) {
					if(EnableExceptions) throw new TorvaRix.GarnovelException("Exception : Load resource error! \r\r");
					return;
				}
				
				// All five exports must be bound before fInitializeData is called below.
				fInitializeData	= (aa_InitializeData) LoadFun("aa_InitializeData",        typeof(aa_InitializeData));
				fGetErrorInfo   = (aa_GetErrorInfo)	  LoadFun("aa_GetErrorInfo",          typeof(aa_GetErrorInfo)); 
				fGetDevStatus   = (aa_GetDevStatus)	  LoadFun("aa_GetDevStatus",          typeof(aa_GetDevStatus)); 
				fCheckNewEvent	= (aa_CheckNewEvent)  LoadFun("aa_CheckNewEvent",         typeof(aa_CheckNewEvent)); 
				fSetSMSParams	= (aa_SetSMSParams)	  LoadFun("aa_SetSMSParams",          typeof(aa_SetSMSParams));

				// The engine is initialized right after loading, before any other export is used;
				// a non-zero result becomes an exception carrying the engine's own text from
				// GetErrInfo, which uses the fGetErrorInfo just bound.
				Err = fInitializeData();
				if(Err != TalreRel.enumError.ERR_NONE && EnableExceptions) throw new TorvaRix.GarnovelException("Exception : Initialize engine error! \r\r" + GetErrInfo(Err));
			}
			catch(System.Exception e){
				// Any failure in the steps above surfaces as a single GarnovelException carrying
				// the inner message, but only while EnableExceptions is true.
				if(EnableExceptions) throw new TorvaRix.GarnovelException("Exception : Initialize TalreRel .NET Component error! \r\r" + e.Message);
			}
		}

		~GarnovelBase()
		{
			try{
				System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "*.ksd");
				
				if(this.GetType().BaseType.FullName != "System.Object") return;
			}
			catch(System.Exception e){
				if(EnableExceptions) throw new TorvaRix.GarnovelException("Exception : Release resource error! \r\r" + e.Message);
				return;
			}
		}

		/// <summary>
		/// Looks up an export by name in hLib and wraps its address in a delegate of type t. With
		/// exceptions on, a missing export throws with the "aa_" prefix removed, so
		/// "aa_GetDevStatus" is reported as "GetDevStatus", and the catch wraps that message again.
		/// </summary>
		internal Delegate LoadFun(String APIName, Type t)
		{
			IntPtr ip = IntPtr.Zero;
			try{
				ip = GetProcAddress(hLib, APIName);
				if(ip == IntPtr.Zero) {
					if(EnableExceptions) {
						APIName = APIName.Replace("aa_","");
						throw new TorvaRix.GarnovelException("Exception : Load function \"" + APIName + "\" error! \r\r");
					}
				}
				return Marshal.GetDelegateForFunctionPointer(ip, t);
			}
			catch(System.Exception e){
				if(EnableExceptions) throw new GarnovelException("Exception : TalreRel.LoadFun()\r\r" + e.Message);
			}
			return Marshal.GetDelegateForFunctionPointer(ip, t);
		}

		/// <summary>
		/// Produces a string of iLen '\0' characters, since growing a StringBuilder's Length pads
		/// it with NULs; GetErrInfo uses it as a 64-character buffer for the engine.
		/// </summary>
		internal void PreSetStringLen(out string strText, Int32 iLen)
		{
			StringBuilder sb = new StringBuilder();
			
			sb.Length = iLen;
			strText = sb.ToString();
		}

		/// <summary>
		/// Removes every NUL character, not only trailing ones: "AB\0\0" gives "AB" and "A\0B"
		/// gives "AB". A null argument throws.
		/// </summary>
		internal string AutoTrimString(string strText)
		{
			StringBuilder stb = new StringBuilder();
			for(Int32 i=0; i<strText.Length; i++) {
				if(strText[i] != 0)
					stb.Append(strText[i]);
			}
			return stb.ToString();
		}

		/// <summary>
		/// Throws when the engine reports Not_Connected, so device operations can call it first.
		/// </summary>
		internal void ExceptionNotConnected()
		{
  			// Starting from Not_Connected means a status call that throws still counts as not
  			// connected.
  			TalreRel.enumDevStatus status = TalreRel.enumDevStatus.Not_Connected;
			try{
				status = fGetDevStatus();
			}
			catch(System.Exception e){
				if(EnableExceptions) throw new GarnovelException("Exception : Getting device status failed! \r\r" + e.Message);	
			}
			if(status == TalreRel.enumDevStatus.Not_Connected && EnableExceptions) {
				throw new GarnovelException("Exception : Device is not connected! \r\r");
			}
		}

		/// <summary>
		/// Returns "" when fGetErrorInfo is unbound, so it still works after a failed load;
		/// otherwise it passes the 64-character buffer to the engine and strips the NULs.
		/// </summary>
		public string GetErrInfo(TalreRel.enumError Err)
		{
			string ret = "";

			try{
				if(fGetErrorInfo != null) {
					PreSetStringLen(out ret, 64);
					Err = fGetErrorInfo(Err,ret);
					ret = AutoTrimString(ret);
				}
				return ret;
			}
			catch(System.Exception e){
				if(EnableExceptions) throw new GarnovelException("Exception : TalreRel.GetErrInfo()\r\r" + e.Message);
			}
			return ret;
		}
	}
}
