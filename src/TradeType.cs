/*
 * Two-valued trade direction: Pay is 0 and Receive is 1.
 */
namespace DetailQuery
{
    internal enum TradeType
    {
        Pay = 0,
        Receive = 1,
    }
}
