/*
 * Accordion of stages under an optional gradient title bar. Stages live in StageArea and must all
 * be Stage objects, because every loop here casts its children; ChildAddStage is the way to add
 * them. Layout stacks the stages so that only the selected one opens its command panel. The mouse
 * overrides forward to Area and then ask the host to redraw through DelegateEventDrawRequest.
 */
using System;


namespace Symerix.Ui;


public class Flow : Area
	{
	public DelegateEventDrawRequest DelegateEventDrawRequest;

	
	/// <summary>
	/// Builds the shared palette: 19 colours, then 12 brushes and 2 pens made from chosen colours,
	/// then 4 fonts. Brush index i is not colour index i; for example, brush 4 uses colour 5 and
	/// brush 8 uses colour 15. Style brush indices must therefore stay below 12.
	/// </summary>
	public static Symerix.Draw.ResourceInfo CreateResource ()
		{
		Symerix.Draw.ResourceInfo resource = new ();
		
		resource.Colors.Add (new Symerix.Draw.Color (42, 66, 53));
		resource.Colors.Add (new Symerix.Draw.Color (0.4f, 0.4f, 0.4f));
		resource.Colors.Add (new Symerix.Draw.Color (0.0f, 0.0f, 0.0f));
		
		resource.Colors.Add (new Symerix.Draw.Color (0.7f, 0.7f, 0.7f));
		resource.Colors.Add (new Symerix.Draw.Color (250, 255, 235));
		resource.Colors.Add (new Symerix.Draw.Color (255, 240, 245));
		resource.Colors.Add (new Symerix.Draw.Color (255, 251, 1));
		resource.Colors.Add (new Symerix.Draw.Color (205, 205, 205));
		resource.Colors.Add (new Symerix.Draw.Color (255, 248, 252));
		resource.Colors.Add (new Symerix.Draw.Color (255, 255, 255));
		resource.Colors.Add (new Symerix.Draw.Color (198, 198, 198));
		resource.Colors.Add (new Symerix.Draw.Color (255, 240, 220));
		resource.Colors.Add (new Symerix.Draw.Color (241, 208, 140));
		resource.Colors.Add (new Symerix.Draw.Color (70, 159, 57));
		resource.Colors.Add (new Symerix.Draw.Color (89, 183, 73));
		resource.Colors.Add (new Symerix.Draw.Color (253, 253, 253));
		resource.Colors.Add (new Symerix.Draw.Color (232, 255, 255));
		resource.Colors.Add (new Symerix.Draw.Color (255, 250, 140));
		resource.Colors.Add (new Symerix.Draw.Color (255, 251, 232));
				
		resource.Brushes.Add (new Draw.Brush (resource.Colors [0]));
		resource.Brushes.Add (new Draw.Brush (resource.Colors [2]));
		resource.Brushes.Add (new Draw.Brush (resource.Colors [3]));
		resource.Brushes.Add (new Draw.Brush (resource.Colors [4]));

		resource.Brushes.Add (new Draw.Brush (resource.Colors [5]));
		resource.Brushes.Add (new Draw.Brush (resource.Colors [6]));
		resource.Brushes.Add (new Draw.Brush (resource.Colors [7]));
		resource.Brushes.Add (new Draw.Brush (resource.Colors [8]));
		resource.Brushes.Add (new Draw.Brush (resource.Colors [15]));
		resource.Brushes.Add (new Draw.Brush (resource.Colors [16]));
		resource.Brushes.Add (new Draw.Brush (resource.Colors [17]));
		resource.Brushes.Add (new Draw.Brush (resource.Colors [18]));
		
		resource.Pens.Add (new Draw.Pen (resource.Colors [0]));	// 0		緑
		resource.Pens.Add (new Draw.Pen (resource.Colors [1]));	// 1		灰
		
		resource.Fonts.Add (new Draw.Font ("メイリオ", 13, new Draw.FontWidthMeirio13 ()));
		resource.Fonts.Add (new Draw.Font ("メイリオ", 12, new Draw.FontWidthMeirio12 ()));
		resource.Fonts.Add (new Draw.Font ("メイリオ", 11, new Draw.FontWidthMeirio11 ()));
		resource.Fonts.Add (new Draw.Font ("メイリオ", 10, new Draw.FontWidthMeirio10 ()));

		return resource;
		}
	
	
	public GradationButton TitleBar {get; private set;}
	public Area StageArea {get; private set;}

	public string Text
		{
		get {return TitleBar.Text;}
		set {TitleBar.Text = value;}
		}

	/// <summary>
	/// Returns -1 when no stage is selected or there are no stages.
	/// </summary>
	public int SelectedStageId
		{
		get
			{
			Stage stage = SelectedStage ();
			if (stage == null)
				return -1;

			return stage.StageId;
			}
		}

	public int SelectedCommandId
		{
		get
			{
			Stage stage = SelectedStage ();
			if (stage == null)
				return -1;

			return stage.SelectedCommandId;
			}
		}

	/// <summary>
	/// StageArea is added before TitleBar, so Draw paints the title bar last and MouseDown tests
	/// the stage area first. base.ChildAdd is used because this class's ChildAdd throws.
	/// </summary>
	public Flow ()
		{
		StageArea = new Area ();
		base.ChildAdd (StageArea);
		
		TitleBar = new GradationButton ();
		base.ChildAdd (TitleBar);
		}
	
	public override void Layout ()
		{
		TitleBar.Left = 0;
		TitleBar.Top = 0;
		TitleBar.Width = Width;

		StageArea.Left = 0;
		StageArea.Top = TitleBar.Visible ? TitleBar.Height : 0;
		StageArea.Width = Width;
		StageArea.Height = Height - (TitleBar.Visible ? TitleBar.Height : 0);
		
		// The children's Layout runs only when at least one stage exists.
		if (StageArea.ChildCount > 0)
			{
			double heightSum = 0.0;
			for (int i = 0; i < StageArea.ChildCount; ++ i)
				{
				Stage stage = (Stage)StageArea.Child (i);
				heightSum += stage.TitleBar.Height;
				}

			// Example: Height 400, a visible 16-high title bar and three stages with 22-high title
			// bars. Then heightSum is 66 and remainingHeight is 318. If the first stage is
			// selected it gets height 340, and the other two sit at y 340 and y 362.
			var remainingHeight = Height - (TitleBar.Visible ? TitleBar.Height : 0) - heightSum;

			// With no selection, the first stage is opened.
			if (SelectedStageId < 0)
				((Stage)StageArea.Child (0)).Selected = true;
			
			double y = 0.0;
			for (int i = 0; i < StageArea.ChildCount; ++ i)
				{
				Stage stage = (Stage)StageArea.Child (i);
				stage.Top = y;
				stage.Left = 0.0;
				stage.Width = Width;
				if (stage.Selected)
					{
					stage.Height = stage.TitleBar.Height + remainingHeight;
					stage.CommandPanel.Height = remainingHeight;
					}
				else
					{
					stage.Height = stage.TitleBar.Height;
					}
				y += stage.Height;
				}
			
			base.Layout ();
			}
		}
	
	public virtual void InitSelect ()
		{
		for (int i = 0; i < StageArea.ChildCount; ++ i)
			{
			Stage stage = (Stage)StageArea.Child (i);
			stage.InitSelect ();
			stage.Selected = (i == 0);
			}
		Layout ();
		}

	/// <summary>
	/// An id that matches no stage deselects every stage, and the Layout call then reopens the
	/// first one.
	/// </summary>
	public void OpenStage (int stageId)
		{
		for (int i = 0; i < StageArea.ChildCount; ++ i)
			{
			Stage stage = (Stage)StageArea.Child (i);
			stage.Selected = (stage.StageId == stageId);
			}
		Layout ();
		}

	/// <summary>
	/// Needs a selected stage; with none, SelectedStage returns null and this call throws.
	/// </summary>
	public void SelectCommand (int commandId)
		{
		SelectedStage ().SelectCommand (commandId);
		}
	
	public override void ChildAdd (Area elem)
		{
		throw new Exception ("Cs.Ui.Flow.ChildAdd:ChildAddではなく、ChildAddStageを利用してください。");
		}
	
	/// <summary>
	/// A duplicate StageId is ignored without error. Layout is not called here, so call it after
	/// adding stages.
	/// </summary>
	public void ChildAddStage (Stage stage)
		{
		if (ChildStageIdCheck (stage.StageId))
			return;
		
		StageArea.ChildAdd (stage);
		}
	
	public bool ChildStageIdCheck (int stageId)
		{
		for (int i = 0; i < StageArea.ChildCount; ++ i)
			{
			Stage stage = (Stage)StageArea.Child (i);
			if (stage.StageId == stageId)
				return true;
			}

		return false;
		}
	
	public Stage FindStage (int stageId)
		{
		for (int i = 0; i < StageArea.ChildCount; ++ i)
			{
			Stage stage = (Stage)StageArea.Child (i);
			if (stage.StageId == stageId)
				return stage;
			}

		return null;
		}
	
	public Stage SelectedStage ()
		{
		for (int i = 0; i < StageArea.ChildCount; ++ i)
			{
			Stage stage = (Stage)StageArea.Child (i);
			if (stage.Selected)
				return stage;
			}

		return null;
		}
	
	/// <summary>
	/// Only stages already added are styled. Stage positions follow the new title bar height only
	/// after the next Layout.
	/// </summary>
	public void SetAppearance (Symerix.Ui.AppearanceFlow app)
		{
		TitleBar.SetAppearance (app.TitleBar);
		TitleBar.Height = app.TitleBarHeight;

		for (int i = 0; i < StageArea.ChildCount; ++ i)
			{
			Stage stage = (Stage)StageArea.Child (i);
			stage.SetAppearance (app.Stage);
			}
		}

	public override bool MouseMove (double xin, double yin)
		{
		bool changed = base.MouseMove (xin, yin);
		if (changed)
			{
			DelegateEventDrawRequest?.Invoke ();
			}
		return changed;
		}

	public override void MouseLeave ()
		{
		base.MouseLeave ();
		DelegateEventDrawRequest?.Invoke ();
		}
	
	/// <summary>
	/// base.MouseDown returns true whenever this flow is visible and enabled, so a redraw is
	/// requested on nearly every press.
	/// </summary>
	public override bool MouseDown (double xin, double yin)
		{
		bool changed = base.MouseDown (xin, yin);
		if (changed)
			{
			DelegateEventDrawRequest?.Invoke ();
			}
		return changed;
		}

	public override void MouseUp ()
		{
		base.MouseUp ();
		DelegateEventDrawRequest?.Invoke ();
		}
	}
