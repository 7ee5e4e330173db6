namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// 曲线属性信息
    /// </summary>
    public class LinePropertyEntity
    {
        /// <summary>
        /// 指标类型
        /// </summary>
        private FunctionStyle mLineKind;
        /// <summary>
        /// 曲线属性接口
        /// </summary>
        private ILineProperty mLinePropery;
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="pLineEnum"></param>
        /// <param name="pLineProperty"></param>
        public LinePropertyEntity(FunctionStyle pLineEnum, ILineProperty pLineProperty)
        {
            // The kind and the property object are stored independently. Nothing here checks that
            // LineKind matches the concrete ILineProperty type, and null is accepted.
            this.LineProperty = pLineProperty;
            this.LineKind = pLineEnum;
        }
        /// <summary>
        /// 曲线属性接口
        /// </summary>
        public ILineProperty LineProperty
        {
            // Callers cast this to the class that matches LineKind.
            get { return this.mLinePropery; }
            set { this.mLinePropery = value; }
        }
        /// <summary>
        /// 指标类型
        /// </summary>
        public FunctionStyle LineKind
        {
            get { return this.mLineKind; }
            set { this.mLineKind = value; }
        }
    }
}
