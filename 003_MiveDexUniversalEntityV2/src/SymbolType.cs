namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// Symbol category Type for TradeGate Data system
    /// </summary>
    [System.Serializable]
    [System.Flags]
    public enum SymbolType
    {
        /// <summary>
        /// 默认值
        /// </summary>
        Default = 00000, // Default value

        /// <summary>
        /// 黄金Agk productKey
        /// </summary>
        Agk = 100, // Agk productKey

        /// <summary>
        /// 未编号
        /// </summary>
        Gold = 500,

        /// <summary>
        /// 美国原油/NY原油
        /// </summary>
        USoil = 600,


        /// <summary>
        /// 美国银/NY银
        /// </summary>
        USdx = 700,

        /// <summary>
        /// 英国金/伦敦金
        /// </summary>
        Au = 800,

        /// <summary>
        /// 西湖龙井茶
        /// </summary>
        WestlakeTea = 901,

        /// <summary>
        /// 安熙铁观音
        /// </summary>
        AnxiTieguanyinTea = 902,

        /// <summary>
        /// 云南滨蚌
        /// </summary>
        YunnanBonay = 903,

        /// <summary>
        /// 碧螺春
        /// </summary>
        BiluochunTea = 904,

        /// <summary>
        /// 中国 乌龙茶
        /// </summary>
        ChinaOolongTea = 905,
    }
}
