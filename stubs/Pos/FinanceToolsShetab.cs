// Stand-in for the FinanceTools.Shetab SDK (Bahamta PC-POS), which Pos drives as device 4 (LAN and COM).
// Sale answers from the card reader stand-in (PcPosReader) and raises BahamtaDone once, on the calling thread;
// GetResponse gives the ISO response code (00 approved, 13 invalid amount, -1 no reader) and its text.
using PcPosStandIn;

namespace FinanceTools.Shetab
{
    public class Bahamta
    {
        public delegate void BahamtaDoneHandler(string result);

        public enum ConnectionType { Lan, Serial }

        public class Response
        {
            private readonly string code, amount;

            public Response(string code, string amount)
            {
                this.code = code;
                this.amount = amount;
            }

            public string GetTrxnResp()
            {
                return code;
            }

            public string ResponseText(int code)
            {
                return code == 0 ? PcPosReader.Answer(amount) : code == 13 ? PcPosReader.Declined : PcPosReader.NoConnection;
            }
        }

        private ConnectionType type;
        private string ip, com;
        private int port;
        private Response response;

        public event BahamtaDoneHandler BahamtaDone;

        public string Amount { get; set; }

        public void SetConnectionType(ConnectionType type) { this.type = type; }
        public void SetIP(string ip) { this.ip = ip; }
        public void SetPort(int port) { this.port = port; }
        public void SetComPort(string com) { this.com = com; }

        public bool TestConnection()
        {
            return PcPosReader.Reachable(type == ConnectionType.Lan ? ip : null, com);
        }

        public void Sale()
        {
            response = new Response(!TestConnection() ? "-1" : PcPosReader.Approves(Amount) ? "00" : "13", Amount);
            BahamtaDoneHandler handler = BahamtaDone;
            if (handler != null)
                handler(response.GetTrxnResp());
        }

        public Response GetResponse()
        {
            return response;
        }
    }
}
