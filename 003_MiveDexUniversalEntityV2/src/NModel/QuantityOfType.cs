/*
 * Plain holder pairing an integer trade type with a float quantity.
 */
namespace MiveDex.UniversalEntityV2.NModel
{
    public class QuantityOfType
    {
        public int TypeOfTrade { get; set; }
        public float Quantity { get; set; }
    }
}
