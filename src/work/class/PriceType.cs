/*
 * Maps the two price currencies onto TypeInfoData type constants.
 */
namespace MTF
{
	// 商品价格的货币类型 (同 TypeInfoData)
	public static class PriceType
	{
		public const int CashRMB = TypeInfoData.T_COIN;
		public const int CashDollar = TypeInfoData.T_RMB;
	}
}
