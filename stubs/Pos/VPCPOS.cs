// Stand-in for the VPCPOS SDK (Sepehr PC-POS), which Pos drives as device 8 ("Pardakht Nevin").
// clsMessage.SendMessage sends crequest over ccommunication to the card reader stand-in (PcPosReader) and returns
// 0 for an approved purchase, 13 (invalid amount) for a declined one, 1 when no reader answers.
using PcPosStandIn;

namespace VPCPOS
{
    public class clsCommunication
    {
        public int ConnType;
        public int TimeOut;
        public string IPAddress;
        public int IPPort;
        public int BaundRate;
        public int PortNumber;
    }

    public class clsrequests
    {
        public clsMessage.MsgType msgTyp;
        public int bankId;
        public bool POSSerialEnable;
        public string POSSerialData;
        public string terminalID;
        public string amount;
        public string printStr;
    }

    public class clsMessage
    {
        public enum MsgType { Sale }

        public int CancelTimeout;
        public clsrequests crequest;
        public clsCommunication ccommunication;
        public int IsRecievingData;

        public int SendMessage(int count)
        {
            if (ccommunication == null || !PcPosReader.Reachable(ccommunication.ConnType == 1 ? ccommunication.IPAddress : null, "COM" + ccommunication.PortNumber))
                return 1;
            return PcPosReader.Approves(crequest.amount) ? 0 : 13;
        }
    }
}
