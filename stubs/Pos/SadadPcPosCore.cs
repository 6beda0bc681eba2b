// Stand-in for the Sadad.PcPos.Core SDK (Sadad.PcPos.Core.dll, Sadad PSP PC-POS), which Pos drives as device 5.
// SyncSaleTransaction answers from the card reader stand-in (PcPosReader); it throws when no reader answers.
using System;
using PcPosStandIn;

namespace Sadad.PcPos.Core
{
    public enum PcPosConnectionType { Lan, Serial }

    public class PosResult
    {
        public string PcPosStatus { get; set; }
    }

    public class PcPosBusiness
    {
        public string Amount { get; set; }
        public PcPosConnectionType ConnectionType { get; set; }
        public string Ip { get; set; }
        public int Port { get; set; }
        public string ComPortName { get; set; }

        public PosResult SyncSaleTransaction()
        {
            if (!PcPosReader.Reachable(ConnectionType == PcPosConnectionType.Lan ? Ip : null, ComPortName))
                throw new InvalidOperationException(PcPosReader.NoConnection);
            return new PosResult { PcPosStatus = PcPosReader.Answer(Amount) };
        }
    }
}
