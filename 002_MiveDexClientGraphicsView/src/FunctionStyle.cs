/*
 * Lists eleven named styles as enum values, numbered from zero in declaration order.
 */
namespace MiveDex.ClientGraphicsView
{
    public enum FunctionStyle
    {
        KDJ,
        BBI,
        MA,
        PSY,
        BOLL,
        RSI,
        ROC,
        WR,
        AR,
        BIAS,
        MACD
    }
}
