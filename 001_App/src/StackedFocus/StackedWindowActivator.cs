/*
 * Tracks one active and one pending pane among the DropDownMenuItem objects found in a tree of
 * HostControl nodes. It moves the active pane by list order, by access key or by screen geometry.
 * Each navigation call rebuilds the pane list from Root with a depth-first walk, picks a target
 * and passes it to ChangeActivePane, which deactivates the old pane before activating the new one.
 * Geometric moves reduce the current pane's rectangle to one edge line and pick the candidate
 * whose facing edge centre is nearest, wrapping to the far side when nothing lies in that
 * direction. OnDelayTimerTick can later copy the active pane into the pending slot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Core3;
using Hosting2;
using Panes;

namespace StackedFocus
{
	public class StackedWindowActivator : ActivatorBase
	{
		/// <summary>
		/// Pane that is currently active; null when none is.
		/// </summary>
		private DropDownMenuItem activePane;
		/// <summary>
		/// Second slot, filled by SetPendingPane or by the delay tick; released with UfsWJpCaGjP
		/// whenever it is replaced or cleared.
		/// </summary>
		private DropDownMenuItem pendingPane;
		/// <summary>
		/// ChangeActivePane and PromotePendingPane call Stop on this without a null check, so both
		/// need the timer to exist.
		/// </summary>
		private Timer delayTimer;

		/// <summary>
		/// Stops the timer first so no tick runs against panes being torn down, then releases the
		/// pending pane, deactivates the active one, and calls the base last.
		/// </summary>
		public override void Dispose()
		{
			if (delayTimer != null)
			{
				StopTimer(delayTimer);
				delayTimer.Dispose();
				delayTimer = null;
			}
			if (pendingPane != null)
			{
				pendingPane.UfsWJpCaGjP();
				pendingPane = null;
			}
			if (activePane != null)
			{
				DeactivatePane(activePane);
				activePane = null;
			}
			base.Dispose();
		}

		/// <summary>
		/// Returns at once when pane is already active, so a repeated call neither reactivates it
		/// nor restarts the timer. Otherwise the old pane is deactivated, the new pane's handle (or
		/// null) goes to Eydqslm08vB, and the new pane is activated. With delayOpen true the timer
		/// restarts so OnDelayTimerTick can later make this pane pending; with false the timer
		/// stays stopped.
		/// </summary>
		public void ChangeActivePane(DropDownMenuItem pane, bool delayOpen)
		{
			if (activePane == pane)
			{
				return;
			}
			if (activePane != null)
			{
				delayTimer.Stop();
				activePane.Xb4WJnewQ6v();
				activePane = null;
			}
			if (pane != null)
			{
				Eydqslm08vB((HostControl)GetPaneHandle(pane));
			}
			else
			{
				Eydqslm08vB(null);
			}
			activePane = pane;
			if (activePane == null)
			{
				return;
			}
			// Stop before Start restarts the countdown instead of leaving an earlier interval
			// running.
			delayTimer.Stop();
			if (delayOpen)
			{
				StartTimer(delayTimer);
			}
			activePane.QCtWJPRw9qi();
		}

		/// <summary>
		/// Makes pane both pending and active. The old pending pane is released, and the old active
		/// pane has Xb4WJnewQ6v called, only when each differs from pane, so passing the current
		/// pane again just reactivates it. Unlike ChangeActivePane, it neither passes a handle to
		/// Eydqslm08vB nor starts the timer. A null pane clears both slots.
		/// </summary>
		public void SetPendingPane(DropDownMenuItem pane)
		{
			if (delayTimer != null)
			{
				delayTimer.Stop();
			}
			if (pendingPane != pane)
			{
				if (pendingPane != null)
				{
					pendingPane.UfsWJpCaGjP();
					pendingPane = null;
				}
				pendingPane = pane;
			}
			if (activePane != pane)
			{
				if (activePane != null)
				{
					activePane.Xb4WJnewQ6v();
				}
				activePane = null;
			}
			activePane = pane;
			if (activePane != null)
			{
				ActivatePane(activePane);
			}
		}

		/// <summary>
		/// Deactivates the active pane, then activates the pending pane if one exists; the pending
		/// slot still holds it, so both fields end up pointing to the same pane.
		/// </summary>
		public void PromotePendingPane(DropDownMenuItem pane)
		{
			if (activePane != null)
			{
				delayTimer.Stop();
				DeactivatePane(activePane);
				activePane = null;
			}
			if (pendingPane != null)
			{
				activePane = pendingPane;
				ActivatePane(activePane);
			}
		}

		/// <summary>
		/// Releases and forgets the pending pane; the active pane is left as it is.
		/// </summary>
		public void ClearPendingPane(DropDownMenuItem pane)
		{
			if (pendingPane != null)
			{
				pendingPane.UfsWJpCaGjP();
				pendingPane = null;
			}
		}

		/// <summary>
		/// With no active pane, starts at the pane with the greatest Bottom. Otherwise it moves to
		/// the nearest pane above, wrapping as FindNextUp does. Nothing changes when no target is
		/// found or the target is already active.
		/// </summary>
		public void ActivateNearestPane()
		{
			ClientSequence clients = CollectClients(Root);
			DropDownMenuItem target = null;
			if (activePane == null)
			{
				target = FindBottomLeftPane(clients);
			}
			else
			{
				target = FindNextUp(clients, activePane);
			}
			if (target != null && target != activePane)
			{
				ChangeActivePane(target, false);
			}
		}

		/// <summary>
		/// Same pattern downward: the top-left pane when none is active, else FindNextDown.
		/// </summary>
		public void ActivateUnderCursor()
		{
			ClientSequence clients = CollectClients(Root);
			DropDownMenuItem target = null;
			if (activePane != null)
			{
				target = FindNextDown(clients, activePane);
			}
			else
			{
				target = FindTopLeftPane(clients);
			}
			if (target != null && target != activePane)
			{
				ChangeActivePane(target, false);
			}
		}

		/// <summary>
		/// Moves left, starting from the top-right pane when none is active. Returns true only when
		/// no pane lay to the left and allowWrap was false; in that case the active pane stays.
		/// </summary>
		public bool TryFocusPane(bool allowWrap)
		{
			bool reachedEdge = false;
			ClientSequence clients = CollectClients(Root);
			DropDownMenuItem target = null;
			if (activePane != null)
			{
				target = FindNextLeft(clients, activePane, allowWrap, ref reachedEdge);
			}
			else
			{
				target = FindTopRightPane(clients);
			}
			if (target != null && target != activePane)
			{
				ChangeActivePane(target, false);
			}
			return reachedEdge;
		}

		/// <summary>
		/// Moves right, or to the top-left pane when none is active; FindNextRight wraps back to
		/// the left side when nothing lies to the right.
		/// </summary>
		public void UpdateActivePane()
		{
			ClientSequence clients = CollectClients(Root);
			DropDownMenuItem target = null;
			if (activePane != null)
			{
				target = FindNextRight(clients, activePane);
			}
			else
			{
				target = FindTopLeftPane(clients);
			}
			if (target != null && target != activePane)
			{
				ChangeActivePane(target, false);
			}
		}

		/// <summary>
		/// Cycles through the depth-first list order. Forward from the last pane, or from an active
		/// pane not in the list, goes to the first pane. Backward from the first pane, or when the
		/// active pane is not found, goes to the last. Example with three panes and the active one
		/// at index 0: going backward, the scan stops at index 0, which fails index &gt; 0, so
		/// ActivateLastPane picks index 2.
		/// </summary>
		public void MoveToNextPane(bool backward)
		{
			if (!backward)
			{
				if (activePane == null)
				{
					ActivateFirstPane();
					return;
				}
				ClientSequence clients = CollectClients(Root);
				for (int index = 0; index < clients.Count; index++)
				{
					if (clients[index] == activePane)
					{
						if (index == clients.Count - 1)
						{
							ActivateFirstPane();
						}
						else
						{
							ChangeActivePane(clients[index + 1], false);
						}
						return;
					}
				}
				ActivateFirstPane();
			}
			else
			{
				if (activePane == null)
				{
					ActivateLastPane();
					return;
				}
				ClientSequence clients = CollectClients(Root);
				// Scans down from the end; index becomes -1 if the active pane is absent.
				int index = GetClientCount(clients) - 1;
				while (index >= 0 && clients[index] != activePane)
				{
					index--;
				}
				if (index > 0)
				{
					ChangeActivePane(clients[index - 1], false);
				}
				else
				{
					ActivateLastPane();
				}
			}
		}

		public void ActivateFirstPane()
		{
			ClientSequence clients = CollectClients(Root);
			if (clients.Count > 0)
			{
				ChangeActivePane(clients[0], false);
			}
		}

		public void ActivateLastPane()
		{
			ClientSequence clients = CollectClients(Root);
			if (clients.Count > 0)
			{
				ChangeActivePane(clients[clients.Count - 1], false);
			}
		}

		/// <summary>
		/// Searches for a pane that matches key through otaWJeHZJB4, starting just after the active
		/// pane and wrapping round to it, so repeated presses of one key cycle through all matching
		/// panes. With matching panes A, B, C and B active, C is chosen; with C active, the second
		/// loop finds A. The active pane itself is never checked.
		/// </summary>
		public void ActivateByAccessKey(char key)
		{
			ClientSequence clients = CollectClients(Root);
			bool passedActive = false;
			for (int index = 0; index < clients.Count; index++)
			{
				if (!passedActive)
				{
					// With no active pane this never becomes true, so the first loop finds nothing
					// and the second loop scans the whole list.
					passedActive = activePane == clients[index];
					continue;
				}
				if (clients[index].otaWJeHZJB4(key))
				{
					ChangeActivePane(clients[index], false);
					ResetPane(clients[index]);
					return;
				}
			}
			for (int index = 0; index < clients.Count; index++)
			{
				// Reaching the active pane ends the wrap-around without a match.
				if (activePane == clients[index])
				{
					return;
				}
				if (clients[index].otaWJeHZJB4(key))
				{
					ChangeActivePane(clients[index], false);
					ResetPane(clients[index]);
					return;
				}
			}
		}

		/// <summary>
		/// True when no pane is active; otherwise the active pane decides from the point.
		/// </summary>
		public bool ShouldMouseDownActivate(Message message, Point point)
		{
			return activePane == null || activePane.DoesStackedClientMouseDownBecomeCurrent(point);
		}

		/// <summary>
		/// Builds a fresh list on every call, so the order always reflects the current tree.
		/// </summary>
		private ClientSequence CollectClients(HostControl host)
		{
			ClientSequence clients = new ClientSequence();
			AddClients(host, clients);
			return clients;
		}

		/// <summary>
		/// Pre-order walk: a host's pane is added before its children's panes, which fixes the
		/// order used by MoveToNextPane and ActivateByAccessKey. Each host adds at most one pane
		/// and prefers its key controller. The mouse controller is checked only when the key
		/// controller is null, so a key controller of another type means nothing is added for that
		/// host.
		/// </summary>
		private void AddClients(HostControl host, ClientSequence clients)
		{
			DropDownMenuItem pane = null;
			if (GetKeyController(host) != null)
			{
				pane = host.KeyController as DropDownMenuItem;
			}
			else if (GetMouseController(host) != null)
			{
				pane = host.MouseController as DropDownMenuItem;
			}
			if (pane != null)
			{
				clients.Add(pane);
			}
			foreach (HostControl child in host)
			{
				AddClients(child, clients);
			}
		}

		/// <summary>
		/// The smallest Y wins, with ties broken by the smaller X; on exact ties the earlier pane
		/// in list order stays. Returns null for an empty list.
		/// </summary>
		private DropDownMenuItem FindTopLeftPane(ClientSequence clients)
		{
			DropDownMenuItem best = null;
			Rectangle bestBounds = Rectangle.Empty;
			foreach (DropDownMenuItem pane in clients)
			{
				if (best == null)
				{
					best = pane;
					bestBounds = pane.ClientRectangle;
				}
				else
				{
					Rectangle bounds = pane.ClientRectangle;
					if (bounds.Y < bestBounds.Y || (bounds.Y == bestBounds.Y && bounds.X < bestBounds.X))
					{
						best = pane;
						bestBounds = bounds;
					}
				}
			}
			return best;
		}

		/// <summary>
		/// The smallest Y wins, with ties broken by the larger X.
		/// </summary>
		private DropDownMenuItem FindTopRightPane(ClientSequence clients)
		{
			DropDownMenuItem best = null;
			Rectangle bestBounds = Rectangle.Empty;
			foreach (DropDownMenuItem pane in clients)
			{
				if (best == null)
				{
					best = pane;
					bestBounds = pane.ClientRectangle;
				}
				else
				{
					Rectangle bounds = pane.ClientRectangle;
					if (bounds.Y < bestBounds.Y || (bounds.Y == bestBounds.Y && bounds.X > bestBounds.X))
					{
						best = pane;
						bestBounds = bounds;
					}
				}
			}
			return best;
		}

		/// <summary>
		/// The largest Bottom wins, with ties broken by the smaller X.
		/// </summary>
		private DropDownMenuItem FindBottomLeftPane(ClientSequence clients)
		{
			DropDownMenuItem best = null;
			Rectangle bestBounds = Rectangle.Empty;
			foreach (DropDownMenuItem pane in clients)
			{
				if (best == null)
				{
					best = pane;
					bestBounds = pane.ClientRectangle;
				}
				else
				{
					Rectangle bounds = pane.ClientRectangle;
					if (bounds.Bottom > bestBounds.Bottom || (bounds.Bottom == bestBounds.Bottom && bounds.X < bestBounds.X))
					{
						best = pane;
						bestBounds = bounds;
					}
				}
			}
			return best;
		}

		/// <summary>
		/// When nothing lies below, it retries from a zero-height line at Y 0 with the same X span,
		/// so the search wraps to the top and favours panes near the current column.
		/// </summary>
		private DropDownMenuItem FindNextDown(ClientSequence clients, DropDownMenuItem current)
		{
			DropDownMenuItem target = FindNearestBelow(clients, GetPaneRectangle(current));
			if (target == null)
			{
				Rectangle area = GetPaneRectangle(current);
				area.Y = 0;
				area.Height = 0;
				target = FindNearestBelow(clients, area);
			}
			return target;
		}

		/// <summary>
		/// Reduces area to its bottom edge and keeps only panes whose top is at or below that edge.
		/// It then picks the pane whose top-edge centre is nearest to the edge's centre; on ties
		/// the earlier pane stays. Example: area {0,0,100,50} becomes the line at Y 50 centred at
		/// (50,50); a pane {0,60,100,30} has its top centre at (50,60), a distance of 10.
		/// </summary>
		private DropDownMenuItem FindNearestBelow(ClientSequence clients, Rectangle area)
		{
			// Y must take Bottom before Height is zeroed, because Bottom is Y plus Height.
			area.Y = area.Bottom;
			area.Height = 0;
			DropDownMenuItem best = null;
			Rectangle bestBounds = Rectangle.Empty;
			foreach (DropDownMenuItem pane in clients)
			{
				Rectangle bounds = pane.ClientRectangle;
				if (bounds.Top < area.Bottom)
				{
					continue;
				}
				if (best == null)
				{
					best = pane;
					bestBounds = bounds;
				}
				else
				{
					double bestDistance = Distance(area, new Rectangle(bestBounds.X, bestBounds.Y, bestBounds.Width, 0));
					double distance = Distance(area, new Rectangle(bounds.X, bounds.Y, bounds.Width, 0));
					if (distance < bestDistance)
					{
						best = pane;
						bestBounds = bounds;
					}
				}
			}
			return best;
		}

		/// <summary>
		/// The fallback moves the edge to one past the Height from JQrqsBlc7dy, keeps the current X
		/// span, and searches upward from there.
		/// </summary>
		private DropDownMenuItem FindNextUp(ClientSequence clients, DropDownMenuItem current)
		{
			DropDownMenuItem target = FindNearestAbove(clients, current.ClientRectangle);
			if (target == null)
			{
				Rectangle area = GetPaneRectangle(current);
				area.Y = JQrqsBlc7dy().Height + 1;
				area.Height = 0;
				target = FindNearestAbove(clients, area);
			}
			return target;
		}

		/// <summary>
		/// Keeps area's top as the edge line, accepts panes whose bottom is at or above it, and
		/// measures to each candidate's bottom-edge centre.
		/// </summary>
		private DropDownMenuItem FindNearestAbove(ClientSequence clients, Rectangle area)
		{
			area.Height = 0;
			DropDownMenuItem best = null;
			Rectangle bestBounds = Rectangle.Empty;
			foreach (DropDownMenuItem pane in clients)
			{
				Rectangle bounds = GetPaneRectangle(pane);
				if (bounds.Bottom > area.Top)
				{
					continue;
				}
				if (best == null)
				{
					best = pane;
					bestBounds = bounds;
				}
				else
				{
					double bestDistance = Distance(area, new Rectangle(bestBounds.X, bestBounds.Bottom, bestBounds.Width, 0));
					double distance = Distance(area, new Rectangle(bounds.X, bounds.Bottom, bounds.Width, 0));
					if (distance < bestDistance)
					{
						best = pane;
						bestBounds = bounds;
					}
				}
			}
			return best;
		}

		/// <summary>
		/// The fallback restarts from X 0, so any pane with Left at or past 0 qualifies.
		/// </summary>
		private DropDownMenuItem FindNextRight(ClientSequence clients, DropDownMenuItem current)
		{
			DropDownMenuItem target = FindNearestRight(clients, current.ClientRectangle);
			if (target == null)
			{
				Rectangle area = GetPaneRectangle(current);
				area.X = 0;
				area.Width = 0;
				target = FindNearestRight(clients, area);
			}
			return target;
		}

		/// <summary>
		/// The edge is area's right side as a zero-width line; candidates need Left at or beyond it
		/// and are measured by their left edge.
		/// </summary>
		private DropDownMenuItem FindNearestRight(ClientSequence clients, Rectangle area)
		{
			area.X = area.Right;
			area.Width = 0;
			DropDownMenuItem best = null;
			Rectangle bestBounds = Rectangle.Empty;
			foreach (DropDownMenuItem pane in clients)
			{
				Rectangle bounds = GetPaneRectangle(pane);
				if (bounds.Left < area.Right)
				{
					continue;
				}
				if (best == null)
				{
					best = pane;
					bestBounds = bounds;
					continue;
				}
				double bestDistance = Distance(area, new Rectangle(bestBounds.X, bestBounds.Y, 0, bestBounds.Height));
				double distance = Distance(area, new Rectangle(bounds.X, bounds.Y, 0, bounds.Height));
				if (distance < bestDistance)
				{
					best = pane;
					bestBounds = bounds;
				}
			}
			return best;
		}

		/// <summary>
		/// Sets reachedEdge and returns null only when nothing lies to the left and wrapping is
		/// off. Otherwise the fallback starts from one past the Width from JQrqsBlc7dy.
		/// </summary>
		private DropDownMenuItem FindNextLeft(ClientSequence clients, DropDownMenuItem current, bool allowWrap, ref bool reachedEdge)
		{
			DropDownMenuItem target = FindNearestLeft(clients, GetPaneRectangle(current));
			if (target != null)
			{
				return target;
			}
			if (!allowWrap)
			{
				reachedEdge = true;
				return target;
			}
			Rectangle area = current.ClientRectangle;
			area.X = JQrqsBlc7dy().Width + 1;
			area.Width = 0;
			target = FindNearestLeft(clients, area);
			return target;
		}

		/// <summary>
		/// Uses area's left side as the edge; candidates need Right at or before it and are
		/// measured by their right edge.
		/// </summary>
		private DropDownMenuItem FindNearestLeft(ClientSequence clients, Rectangle area)
		{
			area.Width = 0;
			DropDownMenuItem best = null;
			Rectangle bestBounds = Rectangle.Empty;
			foreach (DropDownMenuItem pane in clients)
			{
				Rectangle bounds = pane.ClientRectangle;
				if (bounds.Right > area.Left)
				{
					continue;
				}
				if (best == null)
				{
					best = pane;
					bestBounds = bounds;
					continue;
				}
				double bestDistance = Distance(area, new Rectangle(bestBounds.Right, bestBounds.Y, 0, bestBounds.Height));
				double distance = Distance(area, new Rectangle(bounds.Right, bounds.Y, 0, bounds.Height));
				if (distance < bestDistance)
				{
					best = pane;
					bestBounds = bounds;
				}
			}
			return best;
		}

		/// <summary>
		/// Euclidean distance between rectangle centres. Centres use integer division, so halves
		/// are dropped: a span from 0 to 5 has its centre at 2.
		/// </summary>
		private double Distance(Rectangle first, Rectangle second)
		{
			double horizontal = AbsoluteValue((first.Left + first.Right) / 2 - (second.Left + second.Right) / 2);
			double vertical = AbsoluteValue((first.Top + first.Bottom) / 2 - (second.Top + second.Bottom) / 2);
			return System.Math.Sqrt(horizontal * horizontal + vertical * vertical);
		}

		/// <summary>
		/// Runs once per start, because it stops the timer straight away. When the active pane
		/// differs from the pending one, the old pending pane is released. Then, if IsPaneVisible
		/// reports the active pane visible, that pane becomes pending and whEWJtbilYN is called on
		/// it.
		/// </summary>
		private void OnDelayTimerTick(object sender, EventArgs e)
		{
			// Returns when Dispose has already cleared the timer.
			if (delayTimer == null)
			{
				return;
			}
			delayTimer.Stop();
			if (activePane == pendingPane)
			{
				return;
			}
			if (pendingPane != null)
			{
				ReleasePane(pendingPane);
				pendingPane = null;
			}
			if (activePane != null && IsPaneVisible(activePane))
			{
				pendingPane = activePane;
				activePane.whEWJtbilYN();
			}
		}

		/// <summary>
		/// The Windows menu show delay in milliseconds.
		/// </summary>
		internal static int GetMenuShowDelay()
		{
			return SystemInformation.MenuShowDelay;
		}

		/// <summary>
		/// This and the static helpers below cast their object arguments to concrete types, so an
		/// argument of the wrong type throws InvalidCastException.
		/// </summary>
		internal static void AddTimerTickHandler(object timer, object handler)
		{
			((Timer)timer).Tick += (EventHandler)handler;
		}

		internal static void StopTimer(object timer)
		{
			((Timer)timer).Stop();
		}

		internal static void DeactivatePane(object pane)
		{
			((DropDownMenuItem)pane).Xb4WJnewQ6v();
		}

		internal static object GetPaneHandle(object pane)
		{
			return ((DropDownMenuItem)pane).FdoWJJOhB3C();
		}

		internal static void StartTimer(object timer)
		{
			((Timer)timer).Start();
		}

		internal static void ActivatePane(object pane)
		{
			((DropDownMenuItem)pane).QCtWJPRw9qi();
		}

		/// <summary>
		/// The cast works because ClientSequence derives from List&lt;DropDownMenuItem&gt;.
		/// </summary>
		internal static int GetClientCount(object clients)
		{
			return ((List<DropDownMenuItem>)clients).Count;
		}

		internal static void ResetPane(object pane)
		{
			((DropDownMenuItem)pane).gVpWJTRbXoR();
		}

		internal static object GetKeyController(object host)
		{
			return ((HostControl)host).KeyController;
		}

		internal static object GetMouseController(object host)
		{
			return ((HostControl)host).MouseController;
		}

		internal static Rectangle GetPaneRectangle(object pane)
		{
			return ((DropDownMenuItem)pane).ClientRectangle;
		}

		/// <summary>
		/// Math.Abs throws OverflowException for int.MinValue.
		/// </summary>
		internal static int AbsoluteValue(int value)
		{
			return System.Math.Abs(value);
		}

		internal static void ReleasePane(object pane)
		{
			((DropDownMenuItem)pane).UfsWJpCaGjP();
		}

		internal static bool IsPaneVisible(object pane)
		{
			return ((DropDownMenuItem)pane).vURWJQX3uhx();
		}

		/// <summary>
		/// Named list type holding panes in tree order; it adds no members.
		/// </summary>
		private class ClientSequence : List<DropDownMenuItem>
		{
		}
	}
}
