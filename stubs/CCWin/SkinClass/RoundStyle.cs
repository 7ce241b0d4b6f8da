// Stand-in for the CSkin (CCWin) skin library: the corner style the project's designers set.
namespace CCWin.SkinClass
{
    public enum RoundStyle
    {
        All
    }
}
