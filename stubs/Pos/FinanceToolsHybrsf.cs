// Stand-in for the FinanceTools.Hybrsf SDK (HybrsfClient PC-POS), which Pos drives as device 7 ("Shetab").
// Start answers from the card reader stand-in (PcPosReader) and raises ResultReceived once, on the calling thread.
using PcPosStandIn;

namespace FinanceTools.Hybrsf
{
    public class HybrsfClient
    {
        public delegate void ResultReceivedHandler(string result);

        public enum ConnectionType { Lan, Serial }

        private ConnectionType type;
        private string ip, com;
        private int port;

        public event ResultReceivedHandler ResultReceived;

        public string Amount { get; set; }

        public void SetConnectionType(ConnectionType type) { this.type = type; }
        public void SetIP(string ip) { this.ip = ip; }
        public void SetPort(int port) { this.port = port; }
        public void SetComPort(string com) { this.com = com; }

        public void Start()
        {
            string result = PcPosReader.Reachable(type == ConnectionType.Lan ? ip : null, com) ? PcPosReader.Answer(Amount) : PcPosReader.NoConnection;
            ResultReceivedHandler handler = ResultReceived;
            if (handler != null)
                handler(result);
        }
    }
}
