using System;
using System.Threading;
using Newtonsoft.Json;
using TypeDef;

// Two threads feed quotes; only priced ones are kept, and past MaxEl the oldest go.
var quotes = new LockList<BestBidOffer> { MaxEl = 5 };
var feeds = new Thread[2];
for (int f = 0; f < feeds.Length; f++)
{
	var symbol = f == 0 ? "rb2501" : "hc2501";
	feeds[f] = new Thread(() =>
	{
		for (int i = 0; i < 20; i++)
		{
			var q = new BestBidOffer { szInstrumentID = symbol, LastPrice = i % 4 == 0 ? 0 : 3500 + i, UpdateTime = DateTime.Now };
			q.BuyPrice = q.LastPrice - 1;
			q.SellPrice = q.LastPrice + 1;
			quotes.Add(q, () => q.LastPrice > 0, true);
		}
	});
	feeds[f].Start();
}
foreach (var t in feeds)
	t.Join();

Console.WriteLine($"held {quotes.Count} of MaxEl {quotes.MaxEl}, free {quotes.Free}");
foreach (var q in quotes.Get(2))
	Console.WriteLine($"{q.szInstrumentID} last {q.LastPrice} bid {q.BuyPrice} ask {q.SellPrice}");

// A position to JSON and back; UpdateTime stays out of the JSON.
var pos = new Postion { User = "u1", WebSymbol = "rb2501", Amount = 3, CanClose = 2, Side = "buy", Cost_Open = 3510.5 };
var json = JsonConvert.SerializeObject(pos);
var back = JsonConvert.DeserializeObject<Postion>(json);
Console.WriteLine(json);
Console.WriteLine($"read back: {back.User} {back.Side} {back.Amount} {back.WebSymbol} at {back.Cost_Open}");
