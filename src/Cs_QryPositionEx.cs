/*
 * Holds one position record as a property bag. Direction and date flags are single chars, volume
 * counts are ints, and money and rate figures are doubles. It also carries the instrument and
 * request identifiers. There is no logic, and any caller may read or overwrite every
 * auto-property.
 */
using System;

namespace TypeDef
{
	/// <summary>
	/// CS_QryPositionEx
	/// </summary>
	public class Cs_QryPositionEx
	{
		#region Properties
		public char PosiDirection { get; set; }

		public int YdPosition { get; set; }

		public int Position { get; set; }

		public int OpenVolume { get; set; }

		public int CloseVolume { get; set; }

		public int TodayPosition { get; set; }

		public double OpenAmount { get; set; }

		public double CloseAmount { get; set; }

		public double PositionCost { get; set; }

		public double UseMargin { get; set; }

		public double Commission { get; set; }

		public double CloseProfit { get; set; }

		public double PositionProfit { get; set; }

		public double OpenCost { get; set; }

		public double ExchangeMargin { get; set; }

		public double CloseProfitByDate { get; set; }

		public double CloseProfitByTrade { get; set; }

		public double MarginRateByMoney { get; set; }

		public double MarginRateByVolume { get; set; }

		public string InstrumentID { get; set; }

		public char PositionDate { get; set; }

		public int LongForzen { get; set; }

		public int ShortForzen { get; set; }

		public int nRequestID { get; set; }

		/// <summary>
		/// Starts at DateTime.MinValue, so a record whose time was never assigned can be detected
		/// by comparing against that value.
		/// </summary>
		public DateTime UpdateTim { get; set; } = DateTime.MinValue;

		public int bIsLast { get; set; }
		#endregion Properties
	}
}
