/*
 * Area made of a title bar with a command panel below it. Clicking the title bar raises the
 * stage's click event with StageId, and Layout shows the command panel only while the stage is
 * selected. Commands live in the command panel, unique by CommandId; selection among them is set
 * by InitSelect, by SelectCommand or by Layout's fallback to the first command.
 */
using Symerix.Draw;

namespace Symerix.Ui;

public class Stage : Area
{
    public GradationButton TitleBar { get; private set; }
    public Panel CommandPanel { get; private set; }

    public int StageId { get; private set; } = -1;

    public string Text
    {
        get
        {
            return TitleBar.Text;
        }
        set
        {
            TitleBar.Text = value;
        }
    }

    public int SelectedCommandId
    {
        get
        {
            // Scans in child order and returns the id of the first selected command, or -1 when
            // none is selected.
            for (int ix = 0; ix < CommandPanel.ChildCount; ix++)
            {
                var elm = CommandPanel.Child(ix);
                if (elm is Command && ((Command)elm).Selected)
                {
                    return ((Command)elm).CommandId;
                }
            }
            return -1;
        }
    }


    public Stage(int stgno)
    {
        CommandPanel = new();
        // base.ChildAdd is used here because the override below routes children into CommandPanel.
        base.ChildAdd(CommandPanel);

        TitleBar = new();
        TitleBar.DelegateEventClicked += EventHandlerTitleBarClicked;
        base.ChildAdd(TitleBar);

        StageId = stgno;
    }

    public void EventHandlerTitleBarClicked(object? sender, EventArgsClicked e)
    {
        DelegateEventClicked?.Invoke(this, new(StageId));
    }

    public override void Layout()
    {
        TitleBar.Top = 0;
        TitleBar.Left = 0;
        TitleBar.Width = Width;
        TitleBar.Selected = Selected;

        CommandPanel.Visible = Selected;

        if (Selected)
        {
            // Example: Height 300 with a 30-high title bar places the panel at 30 with a height of
            // 270.
            CommandPanel.Top = TitleBar.Height;
            CommandPanel.Left = 0;
            CommandPanel.Width = Width;
            CommandPanel.Height = Height - TitleBar.Height;

            // When the stage is shown with no command selected, the first command becomes
            // selected.
            if (SelectedCommandId < 0)
            {
                for (int ix = 0; ix < CommandPanel.ChildCount; ix++)
                {
                    var elm = CommandPanel.Child(ix);
                    if (elm is Command)
                    {
                        elm.Selected = true;
                        break;
                    }
                }
            }
        }
        base.Layout();
    }

    public void InitSelect()
    {
        bool flg = true;
        for (int ix = 0; ix < CommandPanel.ChildCount; ix++)
        {
            var elm = CommandPanel.Child(ix);
            if (elm is Command)
            {
                // Selects the first command and clears the rest; children that are not commands
                // are left alone.
                elm.Selected = flg;
                flg = false;
            }
        }
    }

    public void SelectCommand(int commandId)
    {
        for (int ix = 0; ix < CommandPanel.ChildCount; ix++)
        {
            var elm = CommandPanel.Child(ix);
            if (elm is Command)
            {
                // A commandId that matches nothing leaves every command deselected.
                elm.Selected = ((Command)elm).CommandId == commandId;
            }
        }
    }

    public override void ChildAdd(Area elem)
    {
        // Commands are ignored here and must go through ChildAddCommand, which checks their ids.
        if (elem is Command)
            return;
        CommandPanel.ChildAdd(elem);
    }

    public void ChildAddCommand(Command command)
    {
        // A command whose id is already present is dropped without notice.
        if (ChildCommandIdCheck(command.CommandId))
            return;
        CommandPanel.ChildAdd(command);
    }

    public bool ChildCommandIdCheck(int commandId)
    {
        for (int ix = 0; ix < CommandPanel.ChildCount; ix++)
        {
            var elm = CommandPanel.Child(ix);
            if (elm is Command && ((Command)elm).CommandId == commandId)
            {
                return true;
            }
        }
        return false;
    }

    public Command? ChildGetByCommandId(int id)
    {
        for (int ix = 0; ix < CommandPanel.ChildCount; ix++)
        {
            var elm = CommandPanel.Child(ix);
            if (elm is Command && ((Command)elm).CommandId == id)
            {
                return (Command)elm;
            }
        }
        return null;
    }

    public void SetAppearance(AppearanceStage app)
    {
        TitleBar.SetAppearance(app.TitleBar);
        // The title bar height comes from the appearance, so the next Layout places the panel
        // below the new height.
        TitleBar.Height = app.TitleBarHeight;
        CommandPanel.SetAppearance(app.CommandPanel);
    }
}
