// Stand-in for the POS_PC_v3 SDK (POS_PC_v3.dll, Behpardakht Mellat PC-POS), which Pos drives as device 3
// (LAN and COM). Debits_Goods_And_Service answers from the card reader stand-in (PcPosReader): ReturnCode 100
// for an approved purchase, 111 (failed transaction) for a declined one; it throws when no reader answers.
using System;
using PcPosStandIn;

namespace POS_PC_v3
{
    public class Result
    {
        public int ReturnCode;
    }

    public class Transaction
    {
        public class Connection
        {
            public int POSPC_TCPCOMMU_SocketRecTimeout;
            public string CommunicationType;
            public string POS_IP;
            public int POS_PORTtcp;
            public string PC_PORT_Name;
            public int PC_PORT_BaudRate;
        }

        private readonly Connection connection;

        public Transaction(Connection connection)
        {
            this.connection = connection;
        }

        public Result Debits_Goods_And_Service(string version, string payerId, string type, string amount, string extra1, string extra2, string extra3)
        {
            if (!PcPosReader.Reachable(connection.CommunicationType == "TCP_COMMU" ? connection.POS_IP : null, connection.PC_PORT_Name))
                throw new InvalidOperationException(PcPosReader.NoConnection);
            return new Result { ReturnCode = PcPosReader.Approves(amount) ? 100 : 111 };
        }
    }
}
