/*
 * Base node of a UI tree: each Area holds a rectangle relative to its parent, a list of children
 * and its input state. Layout, Draw and the mouse methods recurse from a root down through the
 * children. The mouse methods subtract Left and Top at each level to get local coordinates, while
 * Draw adds them up as an offset. A press is claimed by the first hit child in add order, or
 * otherwise by the area itself. MouseUp then fires the clicked delegate on each area holding a
 * press.
 */
using System.Collections.Generic;


namespace Symerix.Ui;


public class Area
	{
	public DelegateEventClicked DelegateEventClicked;
	protected Area m_parent = null;
	protected List<Area> m_child {get;} = new ();
	private bool m_enabled = true;
	protected bool m_mouseDown {get; set;} = false;
	protected bool m_mouseInside {get; private set;} = false;
	
	public double Width {get; set;} = 100.0;
	public double Height {get; set;} = 50.0;
	public double Left {get; set;} = 0.0;
	public double Top {get; set;} = 0.0;
	public double Right
		{
		get {return Left + Width;}
		}
	public double Bottom
		{
		get {return Top + Height;}
		}
	public bool Visible {get; set;} = true;

	/// <summary>
	/// Effective enabled state: false if this area or any ancestor is disabled. The setter changes
	/// only this area's own flag.
	/// </summary>
	public bool Enabled
		{
		get
			{
			if (m_enabled == false)
				return false;
			
			if (m_parent == null)
				return true;
	
			return m_parent.Enabled;
			}
		
		set
			{
			m_enabled = value;
			}
		}

	public bool Selected {get; set;} = false;
	public EForm Form {get; set;} = EForm.Rectangle;

	public string Tag {get; set;} = "";
	
	
	public Area ()
		{
		}
	
	/// <summary>
	/// Takes local coordinates, and edges count as inside: with Width 100, x = 100 hits and x =
	/// 100.5 misses.
	/// </summary>
	protected bool IsInside (double x, double y)
		{
		return x >= 0.0 && x <= Width
			&& y >= 0.0 && y <= Height;
		}
	
	public virtual void Layout ()
		{
		if (Visible == false)
			return;
		
		foreach (Area elem in m_child)
			elem.Layout ();
		}
	
	
	public int ChildCount
		{
		get {return m_child.Count;}
		}
	
	public Area Child (int index)
		{
		return m_child[index];
		}
	
	public virtual void ChildAdd (Area elem)
		{
		elem.m_parent = this;
		m_child.Add (elem);
		}
	
	public void ChildClear ()
		{
		m_child.Clear ();
		}
	
	public void ChildDeleteAt (int index)
		{
		m_child.RemoveAt (index);
		}

	public virtual void InvokeEventClicked ()
		{
		DelegateEventClicked?.Invoke (this, new EventArgsClicked ());
		}

	public void Draw (Draw.Canvas dev)
		{
		Draw (dev, 0, 0);
		}
	
	/// <summary>
	/// ox and oy are the accumulated parent offsets. For example, a child with Left 5 inside a
	/// parent at Left 10 is drawn from x = 15.
	/// </summary>
	protected virtual void Draw (Draw.Canvas dev, double ox, double oy)
		{
		if (Visible == false)
			return;
		
		foreach (Area elem in m_child)
			elem.Draw (dev,  ox + Left, oy + Top);
		}
	
	public virtual bool MouseMove (double xin, double yin)
		{
		if (Visible == false)
			return false;
		
		double x = xin - Left;
		double y = yin - Top;

		bool newInside = IsInside (x, y);
		// Every visible child is still visited after a change is found, because |= does not
		// short-circuit, so all hover flags stay current.
		bool changed = newInside != m_mouseInside;
		m_mouseInside = newInside;
		
		foreach (Area elem in m_child)
			changed |= elem.MouseMove (x, y);
		
		return changed;
		}

	public virtual void MouseLeave ()
		{
		if (Visible == false)
			return;
		
		foreach (Area elem in m_child)
			elem.MouseLeave ();
		
		m_mouseDown = false;
		m_mouseInside = false;
		}

	public virtual bool MouseDown (double xin, double yin)
		{
		if (Visible == false)
			return false;
		
		if (Enabled == false)
			return false;		
		
		double x = xin - Left;
		double y = yin - Top;

		bool handled = false;
		foreach (Area elem in m_child)
			{
			if (elem.IsInside (x - elem.Left, y - elem.Top))
				if (elem.MouseDown (x, y))
					{
					handled = true;
					break;
					}
			}
		
		// Nothing below took the press, so this area holds it. A visible, enabled area therefore
		// always returns true.
		if (!handled)
			{
			m_mouseDown = true;
			handled = true;
			}

		return handled;
		}
	
	public virtual void MouseUp ()
		{
		if (Visible == false)
			return;

		foreach (Area elem in m_child)
			elem.MouseUp ();
		
		if (m_mouseDown == false)
			return;
		
		m_mouseDown = false;
		InvokeEventClicked ();
		}
	}
