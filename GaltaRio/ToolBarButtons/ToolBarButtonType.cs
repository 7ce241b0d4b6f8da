namespace GaltaRio.ToolBarButtons {
    
    /// <summary>
    /// 按钮类型
    /// </summary>
    public enum ToolBarButtonType {
        /// <summary>
        /// Select denotes a button kept in a chosen state.
        /// </summary>
        Button,
        Select
    }
}
