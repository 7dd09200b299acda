using System;
using System.Collections.Generic;
using System.Threading;

namespace ValdeFen.Utils.UndoAction
{
	/// <summary>
	/// The undo list: keeps the newest undo actions (key 1 is the newest) and takes in new ones on its own thread.
	/// CurrentUndoKey is the key of the next action to undo; the action to redo has the key before it.
	/// </summary>
	public class UndoThread
	{
		#region class members

		private readonly int m_nLength;
		private readonly List<UndoAction> m_cobjUndoList = new List<UndoAction>();
		private readonly Queue<Action> m_cobjJobs = new Queue<Action>();
		private Thread m_objThread;
		private bool m_bIsRunning;
		/// <summary>
		/// Keys are 1-based: key k is list index k - 1. Keys below the current one belong to
		/// actions already undone.
		/// </summary>
		private int m_nCurrentUndoKey = 1;

		#endregion

		public UndoThread(int nLength)
		{
			m_nLength = nLength;
		}

		public event Delegate_UndoListChanged Event_UndoListChanged;

		#region public properties

		public int CurrentUndoKey
		{
			// Guarded by the list lock, the same lock every job runs under, so the key never
			// changes halfway through a job.
			get { lock (m_cobjUndoList) return m_nCurrentUndoKey; }
			set { lock (m_cobjUndoList) m_nCurrentUndoKey = value; }
		}

		#endregion

		#region thread

		public void StartThread()
		{
			m_bIsRunning = true;
			m_objThread = new Thread(Run) { IsBackground = true, Name = "UndoThread" };
			m_objThread.Start();
		}

		public void StopThread()
		{
			// The flag is set and pulsed under the queue lock, so Run cannot check the flag and
			// then miss the wake-up before it waits.
			lock (m_cobjJobs)
			{
				m_bIsRunning = false;
				Monitor.Pulse(m_cobjJobs);
			}
			if (m_objThread != null)
				m_objThread.Join();
			m_objThread = null;
		}

		public void Dispose()
		{
			if (m_objThread != null)
				StopThread();
			lock (m_cobjUndoList)
				m_cobjUndoList.Clear();
		}

		private void Run()
		{
			while (true)
			{
				Action objJob;
				lock (m_cobjJobs)
				{
					while (m_bIsRunning && m_cobjJobs.Count == 0)
						Monitor.Wait(m_cobjJobs);
					// Stopping drops any jobs still queued.
					if (!m_bIsRunning)
						return;
					objJob = m_cobjJobs.Dequeue();
				}
				objJob();
			}
		}

		private void AddJob(object sender, Action objJob)
		{
			lock (m_cobjJobs)
			{
				// The job runs under the list lock. The change event is raised after the lock is
				// released, on the undo thread and not the caller's thread.
				m_cobjJobs.Enqueue(() => { lock (m_cobjUndoList) objJob(); Notify_UndoListChanged(sender); });
				Monitor.Pulse(m_cobjJobs);
			}
		}

		#endregion

		#region public methods

		/// <summary>
		/// Adds a new action as the newest; actions undone before are dropped, the oldest beyond the length too.
		/// </summary>
		public void Notify_AddUndoAction(object sender, UndoAction objUndoAction)
		{
			AddJob(sender, () =>
			{
				// Drops the undone actions at keys 1 .. current - 1. For example, a current key of
				// 3 removes indices 0 and 1. Min keeps the count within the list.
				m_cobjUndoList.RemoveRange(0, Math.Min(m_nCurrentUndoKey - 1, m_cobjUndoList.Count));
				m_cobjUndoList.Insert(0, objUndoAction);
				m_nCurrentUndoKey = 1;
				// Trims to the configured length. With length 20 and 21 entries, the oldest at
				// index 20 goes.
				if (m_cobjUndoList.Count > m_nLength)
					m_cobjUndoList.RemoveRange(m_nLength, m_cobjUndoList.Count - m_nLength);
			});
		}

		/// <summary>
		/// Removes the actions that belong to the given workspace, curve or workspace component.
		/// </summary>
		public void Notify_RemoveUndoItems(object sender, UndoClearTyp nType, UndoIDContainer objIDs)
		{
			AddJob(sender, () =>
			{
				// Runs backwards so that RemoveAt does not shift entries not yet visited.
				for (int i = m_cobjUndoList.Count - 1; i >= 0; i--)
				{
					UndoIDContainer objCur = m_cobjUndoList[i].IDContainer;
					bool bMatch = nType == UndoClearTyp.Workspace ? objCur.WorkspaceID == objIDs.WorkspaceID
						: nType == UndoClearTyp.curve ? objCur.WorkspaceID == objIDs.WorkspaceID && objCur.ContainerID == objIDs.ContainerID && objCur.MSID == objIDs.MSID
						: objCur.WSCID == objIDs.WSCID;
					if (bMatch)
						RemoveAt(i);
				}
			});
		}

		public void Notify_UndoListChanged(object sender)
		{
			if (Event_UndoListChanged != null)
				Event_UndoListChanged(sender);
		}

		/// <summary>
		/// The action with the given key, or null.
		/// </summary>
		public UndoAction GetUndoActionByIndex(int nKey)
		{
			lock (m_cobjUndoList)
				return nKey >= 1 && nKey <= m_cobjUndoList.Count ? m_cobjUndoList[nKey - 1] : null;
		}

		public void RemoveUndoActionByIndex(int nKey)
		{
			lock (m_cobjUndoList)
				if (nKey >= 1 && nKey <= m_cobjUndoList.Count)
					RemoveAt(nKey - 1);
		}

		#endregion

		private void RemoveAt(int nIndex)
		{
			m_cobjUndoList.RemoveAt(nIndex);
			// Removing an undone action (its key is below the current one) moves the current key
			// down by one. For example, current 3 with index 0 removed gives 2; removing index 2
			// leaves it at 3.
			if (nIndex + 1 < m_nCurrentUndoKey)
				m_nCurrentUndoKey--;
		}
	}
}
