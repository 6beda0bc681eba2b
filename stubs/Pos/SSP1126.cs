// Stand-in for the SSP1126.PcPos SDK (SSP1126.PcPos.dll, Saman Kish PC-POS), which Pos drives as device 1.
// It answers from the card reader stand-in (PcPosReader): each purchase or connection test raises
// PosResultReceived once, on the calling thread. The constructor opens nothing.
using PcPosStandIn;

namespace SSP1126.PcPos.Infrastructure
{
    public enum ResponseLanguage { Persian, English }

    public enum AsyncType { Sync, Async }

    public delegate void SSPPosResultReceivedDelegate(PosResult result);

    public class PosResult
    {
        public string ResponseDescription { get; set; }
    }
}

namespace SSP1126.PcPos.BaseClasses
{
    using SSP1126.PcPos.Infrastructure;

    public class PcPosFactory
    {
        private string ip, com;

        public event SSPPosResultReceivedDelegate PosResultReceived;

        public void SetLan(string ip)
        {
            this.ip = ip;
            com = null;
        }

        public void SetCom(string com)
        {
            this.com = com;
            ip = null;
        }

        public void Initialization(ResponseLanguage language, int timeout, AsyncType asyncType)
        {
        }

        public void ConnectionTest()
        {
            Answer(PcPosReader.Reachable(ip, com) ? PcPosReader.Connected : PcPosReader.NoConnection);
        }

        public void PcStarterPurchase(string amount, string payerId, string accountId, string extra1, string extra2, string extra3, string extra4, int count, object shares, int timeout)
        {
            Answer(PcPosReader.Reachable(ip, com) ? PcPosReader.Answer(amount) : PcPosReader.NoConnection);
        }

        private void Answer(string description)
        {
            SSPPosResultReceivedDelegate handler = PosResultReceived;
            if (handler != null)
                handler(new PosResult { ResponseDescription = description });
        }
    }
}

namespace SSP1126.PcPos.Net2
{
}
