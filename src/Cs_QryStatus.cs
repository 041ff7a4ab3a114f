/*
 * Holds one order's status as a property bag: side and status chars, traded, remaining and
 * original volumes, limit price, flag strings, references and a message.
 */
namespace TypeDef
{
	/// <summary>
	/// CS_QRY_STATUS
	/// </summary>
	public class Cs_QryStatus
	{
		#region Properties
		public char Direction { get; set; }

		public char OrderStatus { get; set; }

		public int  VolumeTraded { get; set; }

		public int VolumeTotal { get; set; }

		public int VolumeTotalOriginal { get; set; }

		public string CombOffsetFlag { get; set; }

		public string CombHedgeFlag { get; set; }

		public double LimitPrice { get; set; }

		public string OrderRef { get; set; }

		public string OrderSysID { get; set; }

		public string InstrumentID { get; set; }

		public string StatusMsg { get; set; }
		#endregion Properties
	}
}
