using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;

namespace dramevan
{
	/// <summary>
	/// AutoComplete is a Dispose object that tracks asynchronous lifetimes.  This is used for COM objects that start an asychronous process
	///  then must wait for the result.  When the last AutoComplete object is disposed, the callback is executed and the semaphore is released.
	/// Creation of the object starts ref count at 1
	/// Attach shares the ref count, dispose decrements
	/// If something is going to take awhile, then detach it, so that ref count doesn't hit 0
	/// 
	/// If you fail to do the process, just dispose it
	/// </summary>		
	internal class AutoComplete<RESULT_TYPE> : IDisposable
	{
		public delegate void FnComplete(bool fSuccess, RESULT_TYPE result);

		bool _disposed;
		State _state;

		// Optional result object
		public RESULT_TYPE Result
		{
			// All attached instances share this result through the same State.
			get { return _state._result; }
			set { _state._result = value; }
		}

		/// <summary>
		/// Waits for a result from an operation, and then calls callback
		/// When created, reference count is set to 1
		/// Called from within the starting method
		/// </summary>
		/// <param name="fnComplete"></param>
		public static AutoComplete<RESULT_TYPE> Wait(Semaphore s, FnComplete fnComplete = null)
		{
			return new AutoComplete<RESULT_TYPE>(s, fnComplete);
		}

		/// <summary>
		/// Attaching adds a link
		/// Called from within the async calls
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		public static AutoComplete<RESULT_TYPE> Attach(AutoComplete<RESULT_TYPE> m)
		{
			// The attached object shares the count without adding to it, so the original should be
			// detached; otherwise both disposes take away the one reference.
			return new AutoComplete<RESULT_TYPE>(m, true);
		}
		
		/// <summary>
		/// Private constructor, that should only be called from Wait
		/// </summary>
		/// <param name="fnComplete"></param>
		AutoComplete(Semaphore s, FnComplete fnComplete)
		{
			_disposed = false;
			_state = new State(s, fnComplete);
		}

		/// <summary>
		/// Private constructor that should only be called internally
		/// </summary>
		AutoComplete(AutoComplete<RESULT_TYPE> m, bool fAttach)
		{
			_disposed = false;
			_state = m._state;

			if (fAttach)
			{
				// if you are attaching, you are coming in the back door
				// you do not add ref since its already count
				return;
			}

			_state.Increment();
		}

		/// <summary>
		/// Detaches the AutoComplete so that it is not disposed
		/// Used for asynchronous commands, whose callbacks Attach to it
		/// After Detach, you can then dispose it as if it is dead
		/// </summary>
		public void Detach()
		{
			// Detach flags the object as having been disposed to avoid double dispose 
			// the caller is responsible for destroying it
			_disposed = true;
		}

		public void Dispose()
		{
			// Make sure we only dispose once
			if (_disposed)
			{
				return;
			}

			// Marked before decrementing so a repeated Dispose never decrements twice.
			_disposed = true;

			if (_state == null)
			{
				return;
			}

			int c = _state.Decrement();
			// Only the dispose that drops the count to zero or below completes; any later one
			// finds the callback and semaphore already cleared.
			if (0 < c)
			{
				return;
			}

			_state.Complete();
		}

		/// <summary>
		/// Contains the state of multiple interlinked calls.
		/// When created, reference count starts at 1.
		/// Any call to Dispose decrements the count, 0 is call
		/// backs.
		/// </summary>
		class State
		{
			FnComplete _fnComplete;

			Semaphore _apartment = null;

			int _count;
			bool _acquireResult = false;

			// Optional result object
			public RESULT_TYPE _result;

			/// <summary>
			/// Constructor that sets reference count to 1
			/// </summary>
			/// <param name="s"></param>
			/// <param name="fnComplete"></param>
			public State(Semaphore s, FnComplete fnComplete)
			{
				// When created, reference count should start at 1
				_count = 1;
				_fnComplete = fnComplete;
				_apartment = s;
				// Waits up to 10000 ms for the semaphore. On timeout no semaphore is kept, so
				// completion never releases it and the callback gets fSuccess false.
				_acquireResult = _apartment.WaitOne(10000);
				if (!_acquireResult)
				{
					_apartment = null;
				}
			}

			/// <summary>
			/// Increments the reference count of the AutoComplete object
			/// </summary>
			/// <returns></returns>
			public int Increment()
			{
				// Interlocked, since linked instances may be disposed on different threads.
				return Interlocked.Increment(ref _count);
			}

			/// <summary>
			/// Decrements the reference count of the AutoComplete object
			/// </summary>
			/// <returns></returns>
			public int Decrement()
			{
				return Interlocked.Decrement(ref _count);
			}

			/// <summary>
			/// If the reference count hits 0, then the object is completed
			/// </summary>
			public void Complete()
			{
				DoComplete();
			}

			/// <summary>
			/// Calls the completion callback, then releases the semaphore
			/// </summary>
			void DoComplete()
			{
				try
				{
					if (_fnComplete != null)
					{
						// fSuccess reports whether the semaphore was acquired, not whether the
						// operation succeeded.
						_fnComplete(_acquireResult, _result);
					}
				}
				catch (Exception e)
				{
					throw e;
				}
				finally
				{
					try
					{
						// Clearing the callback and semaphore keeps a second Complete from calling
						// back or releasing twice.
						_fnComplete = null;
						if (_apartment != null)
						{
							_apartment.Release();
						}
					}
					catch (Exception e)
					{
						throw e;
					}
					finally
					{
						_apartment = null;
					}
				}
			}
		}



	}
}
