/*
 * Lists the four display states a toolbar button can take.
 */
namespace GaltaRio.ToolBarButtons {
    
    /// <summary>
    /// 按钮状态
    /// </summary>
    public enum ToolBarButtonState {
        Normal,
        MouseOver,
        Selected,
        Disabled
    }
}
