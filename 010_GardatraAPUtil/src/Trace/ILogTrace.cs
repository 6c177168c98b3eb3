using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Trace {
    /// <summary>
    /// 连线外部应用程式之外部介面
    /// </summary>
    [ComVisible(true)]
    [Guid("9AFEC00C-C739-45ef-ABCC-6BD418C5A8B1")]
    public interface ILogTrace {
        /// <summary>
        /// Test 函式
        /// 测试函式为了测试外部应用程式的运作方式
        /// </summary>
        /// <param name="logText">欲记录的讯息</param>
        [DispId(1)]
        void TEST(string modul, int flag, string logText);

        /// <summary>
        /// 获得记录档的设定
        /// </summary>
        /// <param name="modul">客户端模块名称</param>
        /// <returns>记录档的设定值</returns>
        [DispId(2)]
        int GetConfigFlag(string modul);

        /// <summary>
        /// 获得debug标示
        /// </summary>
        /// <returns>true:需要记录debug的日志;false:不需要记录debug的日志</returns>
        [DispId(3)]
        bool GetlogDebugState();
    }
}
