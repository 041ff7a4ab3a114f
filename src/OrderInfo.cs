/*
 * Holds one order as a property bag. It has status, type and direction chars, and int volumes,
 * including dbVolumeTotalOriginal. It also has front and session numbers, a limit price, and
 * strings for exchange, dates, times, broker, investor, user, references and instrument.
 */
namespace TypeDef
{
	/// <summary>
	/// 订单信息
	/// </summary>
	public class OrderInfo
	{
		public char cOrderStatus { get; set; }
		public char cOrderType { get; set; }
		public char cDirection { get; set; }
		public int dbVolumeTotalOriginal { get; set; }
		public int iVolumeTraded { get; set; }
		public int iVolumeTotal { get; set; }
		public int iFrontID { get; set; }
		public int iSessionID { get; set; }
		public string szCombOffsetFlag { get; set; }
		public double dbLimitPrice { get; set; }
		public string szExchangeID { get; set; }
		public string szTradingDay { get; set; }
		public string szInsertDate { get; set; }
		public string szInsertTime { get; set; }
		public string szBrokerID { get; set; }
		public string szInvestorID { get; set; }
		public string szOrderRef { get; set; }
		public string szUserID { get; set; }
		public string szOrderSysID { get; set; }
		public string szInstrumentID { get; set; }
	}
}
