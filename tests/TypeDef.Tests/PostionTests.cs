/*
 * Checks that Json.NET serialization of Postion omits UpdateTime and that deserializing and then
 * reserializing gives the same JSON.
 */
using System;
using Newtonsoft.Json;
using Xunit;

namespace TypeDef.Tests
{
	public class PostionTests
	{
		[Fact]
		public void JsonRoundTripLeavesOutUpdateTime()
		{
			var p = new Postion
			{
				UpdateTime = new DateTime(2020, 1, 2),
				User = "u1", WebSymbol = "BTC-USD", Amount = 1.5, CanClose = 1, Side = "long",
				Cost_hold = 100.25, Cost_Open = 99.5, MarkPrice = 101, ForenBuy = 0.5, ForenSell = 0.25,
			};

			var json = JsonConvert.SerializeObject(p);
			Assert.DoesNotContain("UpdateTime", json);

			var back = JsonConvert.DeserializeObject<Postion>(json);
			Assert.Equal(json, JsonConvert.SerializeObject(back));
			// Ten top-level properties remain: the ten fields set above besides UpdateTime.
			Assert.Equal(10, JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JObject>(json).Count);
		}
	}
}
