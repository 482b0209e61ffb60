/*
 * Base entry of the race state machine, holding the manager, its own status and the next status.
 * MoveStatusNext asks the manager to switch to that next status, and every hook does nothing
 * unless a subclass overrides it.
 */
using UnityEngine;

public class RaceStatusItem
{
	protected RaceManager mgr;

	protected RaceStatus current;

	protected RaceStatus next;

	public RaceStatusItem(RaceManager mgr, RaceStatus cur, RaceStatus next)
	{
		this.mgr = mgr;
		this.next = next;
		current = cur;
	}

	public void MoveStatusNext()
	{
		mgr.SwitchStatus(next);
	}

	public virtual void Enter(RaceStatus f)
	{
	}

	public virtual void Leave(RaceStatus to)
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Suspend()
	{
	}

	public virtual bool IsSuspended()
	{
		return false;
	}

	public virtual void Continue()
	{
	}
}
