// Stand-in for the CSkin (CCWin) skin library: the control state the project's designers set.
namespace CCWin.SkinClass
{
    public enum ControlState
    {
        Normal
    }
}
