// Stand-in for the third-party CCWin skin library (not served by any registry): the enums its
// controls take.
namespace CCWin.SkinClass
{
    /// <summary>The mouse state a skinned control is drawn in.</summary>
    public enum ControlState
    {
        Normal,
        Hover,
        Pressed
    }

    /// <summary>Which corners are rounded (stored only).</summary>
    public enum RoundStyle
    {
        None,
        All
    }
}

namespace CCWin.SkinControl
{
    /// <summary>Img draws the state images (NormlBack, MouseBack, DownBack) over the control.</summary>
    public enum DrawStyle
    {
        None,
        Img
    }

    /// <summary>The label's text effect (stored only).</summary>
    public enum ArtTextStyle
    {
        None
    }
}
