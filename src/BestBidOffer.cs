/*
 * Holds a quote snapshot as mutable public fields with no behaviour; callers set prices, volumes,
 * instrument and time directly.
 */
using System;

namespace TypeDef
{
    public class BestBidOffer
    {
        public double BuyVol;
        public double SellVol;
        public double LastPrice;
        public double BuyPrice;
        public double SellPrice;
        public string szInstrumentID;
        public DateTime UpdateTime;
        public int UpdateMillisec;
    }
}
