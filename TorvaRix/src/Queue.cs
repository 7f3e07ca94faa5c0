/*
 * Wraps the native queue functions of the SMS engine. The constructor looks each export up by name
 * through LoadFun and keeps it in a delegate field, and every public member then makes one call
 * through one of those delegates. On an exception, a member rethrows it as a GarnovelException
 * when EnableExceptions is set. Otherwise it returns a fallback of 0, false or ERR_UNKNOWN. Pause,
 * Resume, IsRunning, RemoveID and SyncIDWithDB call ExceptionNotConnected first, while Clear and
 * the three count properties do not.
 */
using System;

namespace TorvaRix
{
	/// <summary>
	/// 送簡訊queue相關的類別
	/// </summary>
	public class Queue : GarnovelBase
	{
		#region private variables
		/// <summary>
		/// A single fGetQueueCount call overwrites all three counters together, so after any count
		/// property is read the other two fields hold values from that same call.
		/// </summary>
		internal int					_UnsentCount;
		internal int					_FreeCount;
		internal int					_QueueSize;
		#endregion

		#region TalreRel.dll function delegate & method
		internal delegate TalreRel.enumError aa_ClearQueue();
		internal delegate TalreRel.enumError aa_PauseQueue();
		internal delegate TalreRel.enumError aa_ResumeQueue();
		internal delegate long aa_IsQueueRunning();
		internal delegate TalreRel.enumError aa_RemoveFromQueue( int iUniqueID );
		internal delegate TalreRel.enumError aa_SyncUniqueIDWithDB( int iDBUniqueID );
		/// <summary>
		/// The out parameters let one native call report unsent, free and total capacity at once,
		/// which is why all three count properties share this delegate.
		/// </summary>
		internal delegate TalreRel.enumError aa_GetQueueCount( out int iUnsentCount , out int iFreeCount , out int iQueueSize );

		internal	aa_ClearQueue			fClearQueue				= null;
		internal	aa_PauseQueue			fPauseQueue				= null;
		internal	aa_ResumeQueue			fResumeQueue			= null;
		internal	aa_IsQueueRunning		fIsQueueRunning			= null;
		internal	aa_RemoveFromQueue		fRemoveFromQueue		= null;
		internal	aa_SyncUniqueIDWithDB	fSyncUniqueIDWithDB		= null;
		internal	aa_GetQueueCount		fGetQueueCount			= null;
		#endregion


		/// <summary>
		/// 建構式
		/// </summary>
		internal Queue()
		{
			_UnsentCount			= 0;
			_FreeCount				= 0;
			_QueueSize				= 0;
			
			// Each delegate is fetched by its export name; if a field were left null, invoking it
			// would throw NullReferenceException, which the member's catch block handles like any
			// other failure.
			fClearQueue				= (aa_ClearQueue)LoadFun("aa_ClearQueue", typeof(aa_ClearQueue));
			fPauseQueue				= (aa_PauseQueue)LoadFun("aa_PauseQueue", typeof(aa_PauseQueue));
			fResumeQueue			= (aa_ResumeQueue)LoadFun("aa_ResumeQueue", typeof(aa_ResumeQueue));
			fIsQueueRunning			= (aa_IsQueueRunning)LoadFun("aa_IsQueueRunning", typeof(aa_IsQueueRunning));
			fRemoveFromQueue		= (aa_RemoveFromQueue)LoadFun("aa_RemoveFromQueue", typeof(aa_RemoveFromQueue));
			fSyncUniqueIDWithDB		= (aa_SyncUniqueIDWithDB)LoadFun("aa_SyncUniqueIDWithDB", typeof(aa_SyncUniqueIDWithDB));
			fGetQueueCount			= (aa_GetQueueCount)LoadFun("aa_GetQueueCount", typeof(aa_GetQueueCount));
		}


		/// <summary>
		/// 取得尚未寄出的簡訊個數
		/// </summary>
		public int UnsentCount
		{
			get
			{
				try
				{
					// Every read queries the engine afresh instead of returning the cached field,
					// so reading UnsentCount and then FreeCount makes two native calls whose
					// results may not match each other.
					fGetQueueCount( out _UnsentCount , out _FreeCount , out _QueueSize );
					return _UnsentCount;
				}
				catch( Exception e )
				{
					if ( EnableExceptions )
						throw new GarnovelException( "Exception : Queue.UnsentCount\r\r" + e.Message );
				}
				// Reached only when the call threw and EnableExceptions is false, so a result of 0
				// cannot be told apart from an empty queue.
				return 0;
			}
		}


		/// <summary>
		/// 取得佇列空間剩餘個數
		/// </summary>
		public int FreeCount
		{
			get
			{
				try
				{
					fGetQueueCount( out _UnsentCount , out _FreeCount , out _QueueSize );
					return _FreeCount;
				}
				catch( Exception e )
				{
					if ( EnableExceptions )
						throw new GarnovelException( "Exception : Queue.FreeCount\r\r" + e.Message );
				}
				return 0;
			}
		}


		/// <summary>
		/// 取得佇列可以容納的最多簡訊個數
		/// </summary>
		public int QueueSize
		{
			get
			{
				try
				{
					fGetQueueCount( out _UnsentCount , out _FreeCount , out _QueueSize );
					return _QueueSize;
				}
				catch( Exception e )
				{
					if ( EnableExceptions )
						throw new GarnovelException( "Exception : Queue.QueueSize\r\r" + e.Message );
				}
				return 0;
			}
		}


		/// <summary>
		/// 清除queue中的所有簡訊
		/// </summary>
		/// <returns>錯誤碼</returns>
		public TalreRel.enumError Clear()
		{
			// Clear skips the ExceptionNotConnected check that Pause and Resume make and goes
			// straight to the native call.
			try
			{
				Err = fClearQueue();
				return Err;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : Queue.Clear()\r\r" + e.Message );
			}
			// When an exception is swallowed this returns ERR_UNKNOWN, like RemoveID and
			// SyncIDWithDB; Pause and Resume do the same as Clear.
			return TalreRel.enumError.ERR_UNKNOWN;
		}


		/// <summary>
		/// 暫停送已經在queue中的訊息
		/// </summary>
		/// <returns>錯誤碼</returns>
		public TalreRel.enumError Pause()
		{
			// This runs before the try block, so anything it throws passes to the caller unwrapped
			// rather than being turned into a GarnovelException.
			ExceptionNotConnected();

			try
			{
				Err = fPauseQueue();
				return Err;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : Queue.Pause()\r\r" + e.Message );
			}
			return TalreRel.enumError.ERR_UNKNOWN;
		}


		/// <summary>
		/// 恢復queue傳送已經在queue中的訊息
		/// </summary>
		/// <returns>錯誤碼</returns>
		public TalreRel.enumError Resume()
		{
			ExceptionNotConnected();

			try
			{
				Err = fResumeQueue();
				return Err;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : Queue.Resume()\r\r" + e.Message );
			}
			return TalreRel.enumError.ERR_UNKNOWN;
		}


		/// <summary>
		/// 取得目前Queue是否仍然繼續傳送簡訊
		/// </summary>
		/// <returns>TRUE:正在傳送 , FALSE:已經停止</returns>
		public bool IsRunning()
		{
			long lReturn = 0;

			ExceptionNotConnected();

			try
			{
				// The native function returns a long, and only exactly 1 counts as running; any
				// other value, such as 0, 2 or -1, yields false.
				lReturn = fIsQueueRunning();

				if ( lReturn == 1 ) 
					return true;

				return false;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : Queue.IsRunning()\r\r" + e.Message );
			}
			// False here also covers a swallowed failure, so a caller cannot tell a stopped queue
			// from an error when exceptions are disabled.
			return false;
		}


		/// <summary>
		/// 移除該Unique ID號碼的簡訊
		/// </summary>
		/// <param name="UniqueID">簡訊代碼</param>
		/// <returns>錯誤碼</returns>
		public TalreRel.enumError RemoveID( int UniqueID )
		{
			ExceptionNotConnected();

			try
			{
				// UniqueID is passed to the engine unchecked; any rejection comes back only as the
				// returned error code.
				Err = fRemoveFromQueue( UniqueID );
				return Err;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : Queue.RemoveID()\r\r" + e.Message );
			}
			return TalreRel.enumError.ERR_UNKNOWN;
		}


		/// <summary>
		/// 藉由Database代碼，來加強簡訊的Queue中相同簡訊的識別
		/// </summary>
		/// <param name="DBUniqueID">資料庫中的流水號</param>
		/// <returns>錯誤碼</returns>
		public TalreRel.enumError SyncIDWithDB( int DBUniqueID )
		{
			ExceptionNotConnected();

			try
			{
				Err = fSyncUniqueIDWithDB( DBUniqueID );
				return Err;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : Queue.SyncIDWithDB()\r\r" + e.Message );
			}
			return TalreRel.enumError.ERR_UNKNOWN;
		}
	}
}
