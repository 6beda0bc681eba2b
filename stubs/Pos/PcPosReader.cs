// Stand-in for the card reader (PC-POS terminal) itself, which the vendor SDK stand-ins in this folder and the
// PosSend.exe stand-in talk to. The reader is on this machine: reached over the network at a loopback address
// (127.0.0.1, localhost) or over a serial port this machine has. It takes the amount it is sent, in rials, and
// approves a whole positive amount and declines any other.
using System;
using System.IO.Ports;
using System.Net;

namespace PcPosStandIn
{
    internal static class PcPosReader
    {
        public const string NoConnection = "ارتباط با دستگاه کارتخوان برقرار نشد";
        public const string Connected = "ارتباط با دستگاه کارتخوان برقرار است";
        public const string Declined = "تراکنش ناموفق - مبلغ نامعتبر";

        /// <summary>The reader answers at a loopback ip (when ip is given) or at a serial port of this machine.</summary>
        public static bool Reachable(string ip, string com)
        {
            IPAddress address;
            if (ip != null)
                return ip.Trim().ToLower() == "localhost" || IPAddress.TryParse(ip.Trim(), out address) && IPAddress.IsLoopback(address);
            return !string.IsNullOrEmpty(com) && Array.IndexOf(SerialPort.GetPortNames(), com.Trim()) >= 0;
        }

        public static bool Approves(string amount)
        {
            long rials;
            return long.TryParse(amount, out rials) && rials > 0;
        }

        /// <summary>The reader's answer to a purchase of amount: its receipt, or why it was declined.</summary>
        public static string Answer(string amount)
        {
            return Approves(amount) ? "تراکنش موفق - مبلغ " + amount + " ریال" : Declined;
        }
    }
}
