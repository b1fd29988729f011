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
			IConnectionPoint tmp = null;
			Guid tmp2 = new Guid(new byte[] {43, 16, 255, 92, 97, 9, 198, 78, 139, 180, 117, 154, 58, 182, 239, 72});
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp2, out tmp);
			m_ConnectionPoint = (IConnectionPoint) tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public void add_Completed(ICompletedEvents_CompletedEventHandler handler)
		{
			// Add and remove lock this instance, so the sink list and connection point change
			// under one lock.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					this.Init();
				}
				ICompletedEvents_SinkHelper tmp = new ICompletedEvents_SinkHelper();
				int tmp2 = (int) 0;
				m_ConnectionPoint.Advise(tmp, out tmp2);
				// The cookie from Advise is kept so remove_Completed can pass it to Unadvise.
				tmp.m_dwCookie = tmp2;
				tmp.m_CompletedDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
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
					int tmp = (int) m_aEventSinkHelpers.Count;
					int tmp2 = 0;
					if (0 < tmp)
					{
						do
						{
							ICompletedEvents_SinkHelper tmp3 = (ICompletedEvents_SinkHelper) m_aEventSinkHelpers[tmp2];
							// Only the first matching sink is removed, so a handler added twice
							// needs two removals.
							if (tmp3.m_CompletedDelegate != null && tmp3.m_CompletedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(tmp2);
								m_ConnectionPoint.Unadvise(tmp3.m_dwCookie);
								// tmp is the count taken before RemoveAt, so only removing the
								// last sink releases the connection point and nulls both fields;
								// the next add then runs Init again.
								if (tmp > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							tmp2++;
						}
						while (tmp2 < tmp);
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
			add { add_Completed(value); }
			remove { remove_Completed(value); }
		}
		public void Finalize()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					foreach (ICompletedEvents_SinkHelper tmp in m_aEventSinkHelpers)
					{
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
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
			System.GC.SuppressFinalize(this);
		}
	} // end of sealed class ICompletedEvents_EventProvider
} // end of namespace COMServerLib
