// Stand-in for the PosInterface SDK (PosInterface.dll, Asan Pardakht PC-POS), which Pos drives as device 2.
// It listens on no port: ListenPos only takes the handler. DoASyncPayment answers from the card reader stand-in
// (PcPosReader) once, on a worker thread, through OnTransactionDone (the reader answered) or OnFinish (no reader).
using System;
using System.Threading;
using PcPosStandIn;

namespace PosInterface
{
    public interface ITransactionDoneHandler
    {
        void OnTransactionDone(TransactionResult result);
        void OnFinish(string message);
        PosInquiryTitleResponseModel OnTitleRequest();
        void OnPosInquiryRequest(string data, string ip);
    }

    public class PosInquiryTitleResponseModel
    {
        public string Title;
        public int MinimumCharacter;
        public int MaximumCharacter;
    }

    public class TransactionResult
    {
        public string Amount;

        public override string ToString()
        {
            return PcPosReader.Answer(Amount);
        }
    }

    public class PCPos
    {
        private readonly int port;
        private string ip, com;

        public PCPos(int port)
        {
            this.port = port;
        }

        public void ListenPos(ITransactionDoneHandler handler)
        {
        }

        public void InitLAN(string ip)
        {
            this.ip = ip;
            com = null;
        }

        public void InitSerial(string com, int baudRate)
        {
            this.com = com;
            ip = null;
        }

        public void DoASyncPayment(string amount, string payerId, string description, DateTime time, ITransactionDoneHandler handler)
        {
            bool reachable = PcPosReader.Reachable(ip, com);
            new Thread(delegate()
            {
                if (reachable)
                    handler.OnTransactionDone(new TransactionResult { Amount = amount });
                else
                    handler.OnFinish(PcPosReader.NoConnection);
            }).Start();
        }
    }
}
