/*
 * Holds a position snapshot with user, symbol, amounts, side, costs and prices. Json.NET skips
 * UpdateTime, which takes the local clock when each instance is created.
 */
using Newtonsoft.Json;
using System;

namespace TypeDef
{
	public class Postion
	{
		public Postion() { }
		[JsonIgnore]
		public DateTime UpdateTime { get; set; } = System.DateTime.Now;
		public string User { get; set; }
		public string WebSymbol { get; set; }
		public double Amount { get; set; }

		public double CanClose { get; set; }
		public string Side { get; set; }
		public double Cost_hold { get; set; }
		public double Cost_Open { get; set; }
		public double MarkPrice { get; set; }
		public double ForenBuy { get; set; }
		public double ForenSell { get; set; }

	}
}
