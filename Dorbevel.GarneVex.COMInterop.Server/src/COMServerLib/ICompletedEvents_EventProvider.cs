/*
 * Connects .NET handlers for the Completed event to a COM connection point. The connection point
 * for the ICompletedEvents interface is looked up from the container given to the constructor, but
 * only when the first handler is added. Each added handler gets its own sink helper, which is
 * advised separately, and its cookie is kept so it can be unadvised later. The add, remove and
 * cleanup paths all lock on the instance. Dispose unadvises any remaining sinks and releases the
 * connection point.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Dorbevel.GarneVex.COMInterop.Server;
namespace COMServerLib
{
	internal sealed partial class ICompletedEvents_EventProvider : ICompletedEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			Guid eventInterfaceId = typeof(ICompletedEvents).GUID;
			// The GUID of the event interface picks which connection point the container returns.
			m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public void add_Completed(ICompletedEvents_CompletedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					this.Init();
				}
				ICompletedEvents_SinkHelper sinkHelper = new ICompletedEvents_SinkHelper();
				// Advise writes the cookie straight into the helper; Unadvise needs that cookie
				// later.
				m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_CompletedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_Completed(ICompletedEvents_CompletedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							ICompletedEvents_SinkHelper sinkHelper = (ICompletedEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Delegate equality picks the sink to remove, and only the first match
							// is removed, so a handler added twice needs two removals. A handler
							// that was never added changes nothing.
							if (sinkHelper.m_CompletedDelegate != null && sinkHelper.m_CompletedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// count is taken before RemoveAt, so only removing the
								// last sink releases the connection point and nulls both fields;
								// the next add then runs Init again.
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public ICompletedEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) container;
		}
		event ICompletedEvents_CompletedEventHandler ICompletedEvents_Event.Completed
		{
			// The explicit interface event routes subscriptions to the public add and remove
			// methods.
			add { add_Completed(value); }
			remove { remove_Completed(value); }
		}
		public void Finalize()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// A null connection point means no sinks remain, so there is nothing to unadvise.
				if (m_ConnectionPoint != null)
				{
					foreach (ICompletedEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					{
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void Dispose()
		{
			this.Finalize();
			// Cleanup has already run, so the collector is told to skip finalization.
			System.GC.SuppressFinalize(this);
		}
	} // end of sealed class ICompletedEvents_EventProvider
} // end of namespace COMServerLib
