/*
 * ModuleUninitializer is a Stack of EventHandlers with a single instance made by the static
 * constructor. That instance subscribes to both DomainUnload and ProcessExit. AddHandler pushes
 * handlers under a shared lock, and on either event SingletonDomainUnload runs all handlers under
 * the same lock, most recently added first.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace b
{
	internal class ModuleUninitializer : Stack
	{
		/// <summary>
		/// Shared by AddHandler and SingletonDomainUnload, so adding handlers cannot interleave
		/// with running them.
		/// </summary>
		private static object @lock;

		internal static ModuleUninitializer _ModuleUninitializer;

		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler)
		{
			bool tookLock = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				RuntimeHelpers.PrepareConstrainedRegions();
				// tookLock is set only if the lock is actually taken, so the finally block exits
				// only a held lock.
				Monitor.Enter(@lock, ref tookLock);

				// Prepares the handler ahead of time so it can run inside a constrained region at
				// unload.
				RuntimeHelpers.PrepareDelegate(handler);
				Push(handler);
			}
			finally
			{

				if (tookLock)
					Monitor.Exit(@lock);
			}
		}

		[SecurityCritical]
		static ModuleUninitializer()
		{
			@lock = new Object();
			_ModuleUninitializer = new ModuleUninitializer();

		}

		[SecuritySafeCritical]
		private ModuleUninitializer()
		{

			EventHandler value = new EventHandler(this.SingletonDomainUnload);
			AppDomain.CurrentDomain.DomainUnload += value;
			AppDomain.CurrentDomain.ProcessExit += value;
		}


		[SecurityCritical]
		[PrePrepareMethod]
		private void SingletonDomainUnload(Object source, EventArgs arguments)
		{
			bool tookLock = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				RuntimeHelpers.PrepareConstrainedRegions();
				Monitor.Enter(@lock, ref tookLock);

				// A Stack enumerates newest first, so handlers run in reverse order of
				// registration; a throwing handler stops the rest, but the lock is still released.
				IEnumerator enumerator = GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
						((EventHandler)enumerator.Current).Invoke(source, arguments);
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
						disposable.Dispose();
				}
			}
			finally
			{

				if (tookLock)
					Monitor.Exit(@lock);
			}
		}
	}
}
