/*
 * Wraps one document action so a caller can start it in the background and later block until it
 * ends, rethrowing any error it raised. Run clears the stored error and resets a manual-reset
 * event, then starts the action either through the delegate's BeginInvoke or through a supplied
 * executor. The completion code records the exception and sets the event while holding a lock on
 * the handle. Cancel marks the awaiter, releases any waiter and raises Cancelled; after that, Run
 * does nothing. Dispose takes the same lock before disposing the handle, so a late completion
 * skips Set.
 */
using System;
using System.Threading;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Executors;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;

namespace Solneto.Batch.Core.Actions
{
	internal sealed class DocumentActionAwaiter : IDocumentActionAwaiter
	{
		#region Public Properties

		public event EventHandler Cancelled;

		#endregion

		#region Private Fields

		private volatile bool _isCanceled;
		private volatile bool _isDisposed;
		private volatile Exception _error;

		private readonly ILogger _logger;
		private readonly Action<Document> _action;
		private readonly EventWaitHandle _waitHandle;

		#endregion

		#region Private Constructors

		internal DocumentActionAwaiter(Action<Document> action, ILogger logger)
		{
			Guard.ThrowOnNull(action, "action");
			_action = action;
			_logger = logger;
			// The event starts signalled, so before any Run the awaiter reports that it is not
			// waiting and Wait returns at once.
			_waitHandle = new ManualResetEvent(true);
		}

		#endregion

		#region IDocumentActionAwaiter Explicit Properties

		bool IDocumentActionAwaiter.IsCanceled => _isCanceled;

		/// <summary>
		/// WaitOne with a zero timeout tests the event without blocking; an unsignalled event means
		/// a run has started and not yet completed.
		/// </summary>
		bool IDocumentActionAwaiter.IsWaiting => !_waitHandle.WaitOne(0);

		#endregion

		#region IDocumentActionAwaiter Explicit Methods

		void IDocumentActionAwaiter.Run(Document doc)
		{
			if (_isCanceled)
				return;

			// Reset execution result
			_error = null;
			// The reset must come before the action starts, so a Wait issued right after Run
			// blocks until the completion code sets the event.
			_waitHandle.Reset();

			_action.BeginInvoke(doc,
				res =>
				{
					// Exceptions raised after Cancel are dropped, so a cancelled run does not make
					// Wait throw.
					try { _action.EndInvoke(res); }
					catch (Exception e) { if (!_isCanceled) _error = e; }
					finally { lock (_waitHandle) if (!_isDisposed) _waitHandle.Set(); }
				},
				null
			);
		}

		void IDocumentActionAwaiter.Run(Document doc, IExecutor executor)
		{
			if (_isCanceled)
				return;

			// Reset execution result
			_error = null;
			_waitHandle.Reset();

			executor.Run(() =>
			{
				try
				{
					_action.Invoke(doc);
				}
				catch (Exception e)
				{
					if (!_isCanceled)
					{
						_error = e;
						// Only the executor path logs here; the BeginInvoke path just stores the
						// error for Wait.
						Log(_logger, e);
					}
				}
				finally { lock (_waitHandle) if (!_isDisposed) _waitHandle.Set(); }
			});
		}

		void IDocumentActionAwaiter.Cancel()
		{
			_isCanceled = true;
			_waitHandle.Set();
			OnCancelled(EventArgs.Empty);
		}

		void IDocumentActionAwaiter.Wait()
		{
			// A cancelled awaiter is released at once, and the queue's Clear may have disposed it.
			if (!_isCanceled)
				_waitHandle.WaitOne();
			// The error is read once into a local because a following Run can clear the field at
			// any moment.
			var exc = _error;
			if (exc != null)
				throw exc;
		}

		void IDisposable.Dispose()
		{
			Dispose(true);
		}

		#endregion

		#region Private Methods

		private void Dispose(bool disposing)
		{
			// The action callbacks check _isDisposed and call Set under the same lock, so they do
			// not touch the handle after it has been disposed.
			lock (_waitHandle)
			{
				_isDisposed = true;
				_waitHandle.Dispose();
			}

			if (disposing)
			{
				_error = null;
			}
		}

		private void OnCancelled(EventArgs e)
		{
			var handler = Cancelled;
			handler?.Invoke(this, e);
		}

		private static void Log(ILogger logger, Exception exc, LogLevel level = LogLevel.Error)
		{
			if (logger == null)
				return;
			logger.Log(level, exc);
		}

		#endregion
	}
}
