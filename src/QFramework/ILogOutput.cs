namespace QFramework
{
    /// <summary>
    /// 更多的关于写文件的操作，请看演示工程中的Log示例
    /// </summary>
    public interface ILogOutput
    {
        /// <summary>
        /// 当调用此方法时候，需要进行日志输出
        /// </summary>
        /// <param name="logData">日志数据</param>
        void Log(QLog.LogData logData);

        /// <summary>
        /// 正常关闭时候，此方法被调用
        /// </summary>
        void Close();
    }
}
