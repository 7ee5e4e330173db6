namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 用户界面多语言支持
    /// </summary>
    public interface IUi
    {
        /// <summary>
        /// 初始化界面的所有语言
        /// </summary>
        /// <param name="pLanguage">当前语言</param>
        void InitLanguage(string pLanguage);
    }
}
