/*
 * Keeps a process-wide stack of cleanup handlers and runs them when the application domain unloads
 * or the process exits. A static constructor creates the single instance, and that constructor
 * subscribes one callback to both events. AddHandler pushes under a shared lock. On shutdown the
 * callback takes the same lock and invokes every stored handler in stack order, newest first. A
 * serializable exception type is declared alongside.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using Microsoft.VisualC;
using Microsoft.Win32.SafeHandles;

namespace CrtImplementationDetails
{
	internal class ModuleUninitializer : Stack
	{
		/// <summary>
		/// Prepares the delegate before storing it so it can be called during shutdown without
		/// first needing to be compiled.
		/// </summary>
		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
				RuntimeHelpers.PrepareDelegate(handler);
				base.Push(handler);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(ModuleUninitializer.@lock);
				}
			}
		}

		/// <summary>
		/// The instance created here is the one that hooks the shutdown events; other code reaches
		/// it through the static field.
		/// </summary>
		[SecurityCritical]
		static ModuleUninitializer()
		{
			ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
		}

		[SecuritySafeCritical]
		private ModuleUninitializer()
		{
			// The same delegate serves both events, so one unload pass handles both domain unload
			// and process exit.
			EventHandler value = new EventHandler(this.SingletonDomainUnload);
			AppDomain.CurrentDomain.DomainUnload += value;
			AppDomain.CurrentDomain.ProcessExit += value;
		}

		[SecurityCritical]
		[PrePrepareMethod]
		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
				// A Stack enumerates from the top, so the most recently added handler runs first.
				IEnumerator enumerator = this.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						EventHandler eventHandler = (EventHandler)enumerator.Current;
						eventHandler(source, arguments);
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(ModuleUninitializer.@lock);
				}
			}
		}

		/// <summary>
		/// Shared by adding and running handlers, so a handler cannot be pushed while the stack is
		/// being walked.
		/// </summary>
		private static readonly object @lock = new object();

		internal static ModuleUninitializer _ModuleUninitializer;
	}
}

namespace CrtImplementationDetails
{
	[Serializable]
	internal class OpenMPWithMultipleAppdomainsException : Exception
	{
		protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			
		}

		public OpenMPWithMultipleAppdomainsException()
		{
			
		}
	}
}
