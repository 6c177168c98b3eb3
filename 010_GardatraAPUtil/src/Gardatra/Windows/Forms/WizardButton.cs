using System;

namespace Gardatra.Windows.Forms {
    //****************************************************
    // 定义精灵按钮的显示类型别
    //****************************************************
    [Flags()]
    public enum WizardButton {
        /// <summary>
        /// Values are powers of two so buttons can be combined with bitwise OR, e.g. Back | Next =
        /// 3.
        /// </summary>
        Back = 1, // 显示 上一步 按钮 
        Next = 2, // 显示 下一步 按钮 
        Finish = 4, // 显示 完成 按钮 
        DisabledFinish = 8  // 显示 禁止的 完成 按钮 
    }
}
