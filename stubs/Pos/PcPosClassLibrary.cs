// Stand-in for the PcPosClassLibrary SDK (Pasargad PC-POS), which Pos drives as device 6 ("Bank Mellat").
// SyncSale answers from the card reader stand-in (PcPosReader); it throws when no reader answers.
using System;
using PcPosStandIn;

namespace PcPosClassLibrary
{
    public class RecievedData
    {
        public bool HasError;
        public string ErrorMessage;
    }

    public class PCPOS
    {
        private readonly string ip, com;

        public PCPOS(int port, string ip)
        {
            this.ip = ip;
        }

        public PCPOS(string com)
        {
            this.com = com;
        }

        public RecievedData SyncSale(long amount)
        {
            if (!PcPosReader.Reachable(ip, com))
                throw new InvalidOperationException(PcPosReader.NoConnection);
            return PcPosReader.Approves(amount.ToString()) ? new RecievedData() : new RecievedData { HasError = true, ErrorMessage = PcPosReader.Declined };
        }

        public void Close()
        {
        }
    }
}
