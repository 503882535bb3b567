/*
 * Lets .NET code attach delegates to the events a COM object raises through a connection point,
 * turning each subscription into its own COM advise call. The constructor keeps the object as a
 * connection point container. The first add accessor calls Init, which looks up the connection
 * point and creates the shared helper list. Each add advises a new sink helper and records its
 * cookie and delegate. Each remove finds the first helper holding an equal delegate for its event,
 * unadvises it, and if that was the last helper of any event, releases the connection point and
 * clears both fields so a later add starts over. Every accessor locks on the instance, so list and
 * connection state change for one caller at a time.
 */
using System.Runtime.InteropServices;
using System.Threading;
using System;

namespace Microsoft.VirtualPC.Interop
{
	internal sealed partial class IVMVirtualMachineEvents_EventProvider : IVMVirtualMachineEvents_Event, IDisposable
	{
		/// <summary>
		/// The COM object passed to the constructor. Init queries it whenever the connection point
		/// has to be obtained again, so it stays set for the provider's whole life.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per successful add, across every event kind. It is null before the
		/// first add and again after the last remove, and the remove accessors check for that null
		/// before scanning.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// The single connection point that every helper is advised on. Null means it has not been
		/// obtained yet or has been released, and the add accessors treat that null as the signal
		/// to call Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Called only from add accessors, under the lock, when m_ConnectionPoint is null. If
		/// FindConnectionPoint throws, the field stays null and no list is created, so the next add
		/// simply tries again.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
			// The IID is built from raw bytes in Guid's byte-array layout. It selects which of the
			// container's connection points FindConnectionPoint returns.
			Guid tmpIID = new Guid(new byte[]
			{
				96,
				245,
				132,
				157,
				103,
				187,
				97,
				73,
				189,
				18,
				164,
				218,
				120,
				12,
				103,
				228
			});
			// The IID is passed by ref to match the COM signature. The connection point arrives
			// through the out parameter.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
			this.m_ConnectionPoint = tmpConnectionPoint;
			// A fresh, empty list is created after the lookup succeeds, so a failed lookup never
			// leaves a list without a connection point.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Each call advises a brand-new sink helper. Adding the same delegate twice therefore
		/// yields two helpers, two cookies and two invocations per event, and the list holds one
		/// entry per call.
		/// </summary>
		public void add_OnStateChange(IVMVirtualMachineEvents_OnStateChangeEventHandler h)
		{
			// Locking on this serializes this accessor with every other add and remove. The
			// finally block releases the lock even when Init or Advise throws.
			Monitor.Enter(this);
			try
			{
				// This runs on the very first subscription, and again on the first subscription
				// after the last removal released the point.
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = new IVMVirtualMachineEvents_SinkHelper();
				int tmpCookie;
				// Advise hands the helper to COM and yields the cookie that Unadvise needs later.
				// The helper is recorded only after Advise succeeds, so a failed Advise leaves the
				// list unchanged.
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				// Only this one delegate slot is set on the helper. The slots for other events
				// stay null, which is how the remove accessors for those events skip it.
				tmpSinkHelper.m_OnStateChangeDelegate = h;
				this.m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Does nothing when the list is null (never subscribed, or everything already removed) or
		/// when no helper holds an equal delegate. Delegate equality compares target and method, so
		/// a new delegate over the same method and object still matches.
		/// </summary>
		public void remove_OnStateChange(IVMVirtualMachineEvents_OnStateChangeEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					// Count is read once. Using it as the loop bound is fine because the loop
					// breaks right after the only RemoveAt.
					int tmpCount = this.m_aEventSinkHelpers.Count;
					int tmpIndex = 0;
					if (0 < tmpCount)
					{
						do
						{
							IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = (IVMVirtualMachineEvents_SinkHelper)this.m_aEventSinkHelpers[tmpIndex];
							// The null check skips helpers created for other events. Only the
							// first match is removed, so after two adds of the same handler, one
							// remove leaves one subscription in place.
							if (tmpSinkHelper.m_OnStateChangeDelegate != null && tmpSinkHelper.m_OnStateChangeDelegate.Equals(h))
							{
								this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
								// The cookie saved at add time identifies which advise to undo on
								// the COM source.
								this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
								// tmpCount is the size before removal, so <= 1 means the list is
								// now empty. Example: with three subscriptions a remove sees
								// tmpCount 3 and keeps the point; two removes later tmpCount is 1
								// and the point is released.
								if (tmpCount <= 1)
								{
									// Releasing the runtime callable wrapper and nulling both
									// fields puts the provider back in its initial state, so the
									// next add calls Init again.
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							tmpIndex++;
						}
						while (tmpIndex < tmpCount);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Follows the same sequence as the other add accessors but fills the request-shutdown
		/// slot. The helper joins the shared list, so the connection point survives as long as any
		/// event still has a subscriber.
		/// </summary>
		public void add_OnRequestShutdown(IVMVirtualMachineEvents_OnRequestShutdownEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = new IVMVirtualMachineEvents_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnRequestShutdownDelegate = h;
				this.m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Scans the shared list, which mixes helpers from every event, but matches only on the
		/// request-shutdown slot.
		/// </summary>
		public void remove_OnRequestShutdown(IVMVirtualMachineEvents_OnRequestShutdownEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int tmpCount = this.m_aEventSinkHelpers.Count;
					int tmpIndex = 0;
					if (0 < tmpCount)
					{
						do
						{
							IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = (IVMVirtualMachineEvents_SinkHelper)this.m_aEventSinkHelpers[tmpIndex];
							if (tmpSinkHelper.m_OnRequestShutdownDelegate != null && tmpSinkHelper.m_OnRequestShutdownDelegate.Equals(h))
							{
								this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
								this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
								// The point is released only if this was the last helper for any
								// event. Example: with one state-change handler and one
								// request-shutdown handler, removing the latter sees tmpCount 2
								// and keeps the point.
								if (tmpCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							tmpIndex++;
						}
						while (tmpIndex < tmpCount);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Suppose Init succeeds but Advise then throws. The connection point and an empty list
		/// remain, and the next add reuses them instead of calling Init.
		/// </summary>
		public void add_OnReset(IVMVirtualMachineEvents_OnResetEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = new IVMVirtualMachineEvents_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnResetDelegate = h;
				this.m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Example trace with list [A (state change), B (reset)] and a call for B: index 0 is
		/// skipped because its reset slot is null, index 1 matches and is removed, and since
		/// tmpCount is 2 the point stays.
		/// </summary>
		public void remove_OnReset(IVMVirtualMachineEvents_OnResetEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int tmpCount = this.m_aEventSinkHelpers.Count;
					int tmpIndex = 0;
					if (0 < tmpCount)
					{
						do
						{
							IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = (IVMVirtualMachineEvents_SinkHelper)this.m_aEventSinkHelpers[tmpIndex];
							if (tmpSinkHelper.m_OnResetDelegate != null && tmpSinkHelper.m_OnResetDelegate.Equals(h))
							{
								this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
								this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
								if (tmpCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							tmpIndex++;
						}
						while (tmpIndex < tmpCount);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The cookie is stored on the helper rather than alongside it, so each helper carries
		/// everything its later Unadvise needs.
		/// </summary>
		public void add_OnTripleFault(IVMVirtualMachineEvents_OnTripleFaultEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = new IVMVirtualMachineEvents_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnTripleFaultDelegate = h;
				this.m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Only one helper is removed per call, even if several helpers in the list hold equal
		/// triple-fault delegates.
		/// </summary>
		public void remove_OnTripleFault(IVMVirtualMachineEvents_OnTripleFaultEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int tmpCount = this.m_aEventSinkHelpers.Count;
					int tmpIndex = 0;
					if (0 < tmpCount)
					{
						do
						{
							IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = (IVMVirtualMachineEvents_SinkHelper)this.m_aEventSinkHelpers[tmpIndex];
							if (tmpSinkHelper.m_OnTripleFaultDelegate != null && tmpSinkHelper.m_OnTripleFaultDelegate.Equals(h))
							{
								this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
								this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
								// Here tmpCount is 1, meaning this helper was the only
								// subscription of any kind.
								if (tmpCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							tmpIndex++;
						}
						while (tmpIndex < tmpCount);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Each event kind needs no separate setup beyond this accessor, because every kind shares
		/// one connection point and one list.
		/// </summary>
		public void add_OnHeartbeatStopped(IVMVirtualMachineEvents_OnHeartbeatStoppedEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = new IVMVirtualMachineEvents_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnHeartbeatStoppedDelegate = h;
				this.m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// If the list is empty but not null, tmpCount is 0 and the guarded loop never runs.
		/// </summary>
		public void remove_OnHeartbeatStopped(IVMVirtualMachineEvents_OnHeartbeatStoppedEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int tmpCount = this.m_aEventSinkHelpers.Count;
					int tmpIndex = 0;
					if (0 < tmpCount)
					{
						do
						{
							IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = (IVMVirtualMachineEvents_SinkHelper)this.m_aEventSinkHelpers[tmpIndex];
							if (tmpSinkHelper.m_OnHeartbeatStoppedDelegate != null && tmpSinkHelper.m_OnHeartbeatStoppedDelegate.Equals(h))
							{
								this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
								this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
								if (tmpCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							tmpIndex++;
						}
						while (tmpIndex < tmpCount);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The helper stays referenced by the list until a matching remove, in addition to being
		/// held by COM through Advise.
		/// </summary>
		public void add_OnConfigurationChanged(IVMVirtualMachineEvents_OnConfigurationChangedEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = new IVMVirtualMachineEvents_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnConfigurationChangedDelegate = h;
				this.m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// RemoveAt shifts later entries down. That is harmless here because the loop stops right
		/// after removing.
		/// </summary>
		public void remove_OnConfigurationChanged(IVMVirtualMachineEvents_OnConfigurationChangedEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int tmpCount = this.m_aEventSinkHelpers.Count;
					int tmpIndex = 0;
					if (0 < tmpCount)
					{
						do
						{
							IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = (IVMVirtualMachineEvents_SinkHelper)this.m_aEventSinkHelpers[tmpIndex];
							if (tmpSinkHelper.m_OnConfigurationChangedDelegate != null && tmpSinkHelper.m_OnConfigurationChangedDelegate.Equals(h))
							{
								this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
								this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
								if (tmpCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							tmpIndex++;
						}
						while (tmpIndex < tmpCount);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Like every add, this first ensures a connection point exists, then advises, then records
		/// the helper.
		/// </summary>
		public void add_OnEnhancedVideoModeChanged(IVMVirtualMachineEvents_OnEnhancedVideoModeChangedEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = new IVMVirtualMachineEvents_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnEnhancedVideoModeChangedDelegate = h;
				this.m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removal comes before Unadvise, so the helper is gone from the list even if Unadvise
		/// throws.
		/// </summary>
		public void remove_OnEnhancedVideoModeChanged(IVMVirtualMachineEvents_OnEnhancedVideoModeChangedEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int tmpCount = this.m_aEventSinkHelpers.Count;
					int tmpIndex = 0;
					if (0 < tmpCount)
					{
						do
						{
							IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = (IVMVirtualMachineEvents_SinkHelper)this.m_aEventSinkHelpers[tmpIndex];
							if (tmpSinkHelper.m_OnEnhancedVideoModeChangedDelegate != null && tmpSinkHelper.m_OnEnhancedVideoModeChangedDelegate.Equals(h))
							{
								this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
								this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
								if (tmpCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							tmpIndex++;
						}
						while (tmpIndex < tmpCount);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Nothing prevents adding a null handler; a helper is then advised with a null slot, and
		/// no remove can ever match it.
		/// </summary>
		public void add_OnAdditionsUninstalled(IVMVirtualMachineEvents_OnAdditionsUninstalledEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = new IVMVirtualMachineEvents_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnAdditionsUninstalledDelegate = h;
				this.m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Because the null check comes first, Equals is never called on a missing delegate.
		/// </summary>
		public void remove_OnAdditionsUninstalled(IVMVirtualMachineEvents_OnAdditionsUninstalledEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int tmpCount = this.m_aEventSinkHelpers.Count;
					int tmpIndex = 0;
					if (0 < tmpCount)
					{
						do
						{
							IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = (IVMVirtualMachineEvents_SinkHelper)this.m_aEventSinkHelpers[tmpIndex];
							if (tmpSinkHelper.m_OnAdditionsUninstalledDelegate != null && tmpSinkHelper.m_OnAdditionsUninstalledDelegate.Equals(h))
							{
								this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
								this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
								if (tmpCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							tmpIndex++;
						}
						while (tmpIndex < tmpCount);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The list order reflects the order of subscription, and removal always takes the earliest
		/// matching entry.
		/// </summary>
		public void add_OnAdditionsAvailable(IVMVirtualMachineEvents_OnAdditionsAvailableEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = new IVMVirtualMachineEvents_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnAdditionsAvailableDelegate = h;
				this.m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The loop visits entries from index 0 up to the original count.
		/// </summary>
		public void remove_OnAdditionsAvailable(IVMVirtualMachineEvents_OnAdditionsAvailableEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int tmpCount = this.m_aEventSinkHelpers.Count;
					int tmpIndex = 0;
					if (0 < tmpCount)
					{
						do
						{
							IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = (IVMVirtualMachineEvents_SinkHelper)this.m_aEventSinkHelpers[tmpIndex];
							if (tmpSinkHelper.m_OnAdditionsAvailableDelegate != null && tmpSinkHelper.m_OnAdditionsAvailableDelegate.Equals(h))
							{
								this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
								this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
								if (tmpCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							tmpIndex++;
						}
						while (tmpIndex < tmpCount);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The helper is created fresh on each call, so no state is shared between two
		/// subscriptions of the same handler.
		/// </summary>
		public void add_OnGuestShutdown(IVMVirtualMachineEvents_OnGuestShutdownEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = new IVMVirtualMachineEvents_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnGuestShutdownDelegate = h;
				this.m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// When the last subscription of any kind is removed here, the next add of any event calls
		/// Init again.
		/// </summary>
		public void remove_OnGuestShutdown(IVMVirtualMachineEvents_OnGuestShutdownEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int tmpCount = this.m_aEventSinkHelpers.Count;
					int tmpIndex = 0;
					if (0 < tmpCount)
					{
						do
						{
							IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = (IVMVirtualMachineEvents_SinkHelper)this.m_aEventSinkHelpers[tmpIndex];
							if (tmpSinkHelper.m_OnGuestShutdownDelegate != null && tmpSinkHelper.m_OnGuestShutdownDelegate.Equals(h))
							{
								this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
								this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
								if (tmpCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							tmpIndex++;
						}
						while (tmpIndex < tmpCount);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The lock covers Init, Advise and the list update together, so concurrent adds cannot
		/// both run Init.
		/// </summary>
		public void add_OnGuestLogoff(IVMVirtualMachineEvents_OnGuestLogoffEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = new IVMVirtualMachineEvents_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnGuestLogoffDelegate = h;
				this.m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The match is by delegate equality, not by reference, to the instance passed at add time.
		/// </summary>
		public void remove_OnGuestLogoff(IVMVirtualMachineEvents_OnGuestLogoffEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int tmpCount = this.m_aEventSinkHelpers.Count;
					int tmpIndex = 0;
					if (0 < tmpCount)
					{
						do
						{
							IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = (IVMVirtualMachineEvents_SinkHelper)this.m_aEventSinkHelpers[tmpIndex];
							if (tmpSinkHelper.m_OnGuestLogoffDelegate != null && tmpSinkHelper.m_OnGuestLogoffDelegate.Equals(h))
							{
								this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
								this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
								if (tmpCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							tmpIndex++;
						}
						while (tmpIndex < tmpCount);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// This accessor follows the same pattern as the others, storing the handler in the
		/// out-of-space slot.
		/// </summary>
		public void add_OnDiskOutOfSpace(IVMVirtualMachineEvents_OnDiskOutOfSpaceEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = new IVMVirtualMachineEvents_SinkHelper();
				int tmpCookie;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnDiskOutOfSpaceDelegate = h;
				this.m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// After this remove releases the point, calling it again finds a null list and returns at
		/// once.
		/// </summary>
		public void remove_OnDiskOutOfSpace(IVMVirtualMachineEvents_OnDiskOutOfSpaceEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int tmpCount = this.m_aEventSinkHelpers.Count;
					int tmpIndex = 0;
					if (0 < tmpCount)
					{
						do
						{
							IVMVirtualMachineEvents_SinkHelper tmpSinkHelper = (IVMVirtualMachineEvents_SinkHelper)this.m_aEventSinkHelpers[tmpIndex];
							if (tmpSinkHelper.m_OnDiskOutOfSpaceDelegate != null && tmpSinkHelper.m_OnDiskOutOfSpaceDelegate.Equals(h))
							{
								this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
								this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
								if (tmpCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							tmpIndex++;
						}
						while (tmpIndex < tmpCount);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Casting a COM object performs an interface query, and the cast throws
		/// InvalidCastException if the container interface is missing. No connection point is
		/// requested until the first add.
		/// </summary>
		public IVMVirtualMachineEvents_EventProvider(object incomingContainer)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)incomingContainer;
		}
		/// <summary>
		/// Runs the finalization logic now rather than waiting for the GC, then keeps it from
		/// running a second time.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			// The 'GC.SuppressFinalize' method tells the garbage collector (GC) that the object
			// that is passed to it as an argument does not need to have its 'Finalize' method
			// called.
			GC.SuppressFinalize(this);
		}
	}
}
