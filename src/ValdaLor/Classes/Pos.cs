/*
 * Runs a sale on a card-payment terminal and stores terminal settings in the Pos database table.
 * PosSend checks the connection settings and currency. It then either starts an external program
 * that answers through a file, or branches on DeviceID to one of eight device routines, most of
 * which run on a worker thread. Results reach subscribers of ResultReceived through SendResult,
 * which also stops the 60-second timer that reports a timeout for the file-based and V4 paths.
 * Static methods read and write rows, and CurrentPos holds a shared default instance that
 * CreateCopy clones.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
    /// <summary>
    /// Implements the IPS library's callback interface, so the IPS client built in the constructor
    /// calls the On* methods below on this instance.
    /// </summary>
    public class Pos : PosInterface.ITransactionDoneHandler
    {
        /// <summary>
        /// Receives the result text. It can be raised from a worker thread, from a library callback
        /// or from the timer, so subscribers should not assume the UI thread.
        /// </summary>
        public delegate void ResultReceivedHandler(string res);      
        /// <summary>
        /// Mirror the columns of the Pos table. Load fills them from a row, and Input writes them
        /// back.
        /// </summary>
        public int ID, PSPID, DeviceID, BankID;
        public string Name, Terminal, Acceptor, IP, Com, OutputFile;
        /// <summary>
        /// ConType 1 and 3 need IP, and 2 and 4 need Com; PosSend rejects any other value. DeviceID
        /// picks the case in ApplyDevice.
        /// </summary>
        public int ConType, MethodID, Default;
        public bool Status;
        public static bool HasInitPos = false;
        /// <summary>
        /// Index 0 is "Sync" and index 1 is "Async".
        /// </summary>
        public static string[] MethodList = new string[] { "Sync", "Async" };
        /// <summary>
        /// The ids match the DeviceID cases handled in ApplyDevice, 1 through 8.
        /// </summary>
        public static PosDevice[] PosDeviceList = new PosDevice[]
        {
            new PosDevice(1, "SADAD"),
            new PosDevice(2, "IPS 2"),
            new PosDevice(3, "POS-PC.V3"),
            new PosDevice(4, "POS-PC.V4"),
            new PosDevice(5, "SEP"),
            new PosDevice(6, "Bank Mellat"),
            new PosDevice(7, "Shetab"),
            new PosDevice(8, "Pardakht Nevin")
        };
        public event ResultReceivedHandler ResultReceived;
        /// <summary>
        /// Shared by all instances. outputnum cycles through 0 to 9 to name the answer file for the
        /// external program.
        /// </summary>
        static int outputartex, outputnum;
        SSP1126.PcPos.BaseClasses.PcPosFactory sadad;
        PosInterface.PCPos ips;
        FinanceTools.Shetab.Bahamta bahamta;
        /// <summary>
        /// A WinForms timer whose Tick reports a timeout if no answer arrives within the interval.
        /// Any call to SendResult stops it.
        /// </summary>
        System.Windows.Forms.Timer tm;
        /// <summary>
        /// fsw watches for the external program's answer file and fsw2 for the V4 network answer
        /// file. Each request replaces the previous watcher.
        /// </summary>
        System.IO.FileSystemWatcher fsw, fsw2;

        /* Constructor */
        public Pos() : this(0, "")
        {
        }

        /// <summary>
        /// Each instance, including every row built by Load and every copy, creates all three
        /// device clients and starts an IPS listener on port 17000 before any settings are known.
        /// </summary>
        public Pos(int id, string name)
        {
            ID = id;
            Name = name;

            // The interval is 60000 ms, one minute, after which tm_Tick reports the timeout code.
            tm = new System.Windows.Forms.Timer();
            tm.Interval = 60000;
            tm.Tick += tm_Tick;

            /* SADAD */
            sadad = new SSP1126.PcPos.BaseClasses.PcPosFactory();
            // SADAD answers arrive through this event and not as a return value, so Sadad() only
            // starts the request.
            sadad.PosResultReceived += new SSP1126.PcPos.Infrastructure.SSPPosResultReceivedDelegate(sadad_PosResultReceived);

            /* IPS */
            ips = new PosInterface.PCPos(17000);
            // Registers this instance as the handler for IPS callbacks (OnFinish,
            // OnTransactionDone and the rest).
            ips.ListenPos(this);

            /* BAHAMTA */
            bahamta = new FinanceTools.Shetab.Bahamta();
            // V4 serial/LAN sales report back through this event, which bahamta_BahamtaDone turns
            // into text.
            bahamta.BahamtaDone += new FinanceTools.Shetab.Bahamta.BahamtaDoneHandler(bahamta_BahamtaDone);
        }

        /* Methods */
        public static Pos CreateCopy()
        {
            // Loads CurrentPos from the database the first time and caches it statically. If no
            // row is flagged as default, a blank Pos with ID 0 is returned, and the next call
            // queries the database again.
            if (CurrentPos == null) CurrentPos = GetDefault();
            if (CurrentPos == null)
            {
                return new Pos();
            }
            else
            {
                // Copies twelve setting fields into a fresh instance. OutputFile, Acceptor and
                // event subscribers are not carried over, and the new instance gets its own device
                // clients from the constructor.
                Pos pos = new Pos();
                pos.ID = CurrentPos.ID;
                pos.Name = CurrentPos.Name;
                pos.MethodID = CurrentPos.MethodID;
                pos.PSPID = CurrentPos.PSPID;
                pos.DeviceID = CurrentPos.DeviceID;
                pos.ConType = CurrentPos.ConType;
                pos.IP = CurrentPos.IP;
                pos.Com = CurrentPos.Com;
                pos.Terminal = CurrentPos.Terminal;
                pos.BankID = CurrentPos.BankID;
                pos.Default = CurrentPos.Default;
                pos.Status = CurrentPos.Status;
                return pos;
            }
        }

        /// <summary>
        /// Same copy as the parameterless overload, but from a given Pos. A null argument throws on
        /// the first field read.
        /// </summary>
        public static Pos CreateCopy(Pos pos)
        {
            Pos item = new Pos();
            item.ID = pos.ID;
            item.Name = pos.Name;
            item.MethodID = pos.MethodID;
            item.PSPID = pos.PSPID;
            item.DeviceID = pos.DeviceID;
            item.ConType = pos.ConType;
            item.IP = pos.IP;
            item.Com = pos.Com;
            item.Terminal = pos.Terminal;
            item.BankID = pos.BankID;
            item.Default = pos.Default;
            item.Status = pos.Status;
            return item;
        }

        /// <summary>
        /// Single exit point for results. It stops the timeout timer first, so a late timer tick
        /// does not follow a real answer once this has run. An empty or null text is forwarded as
        /// "" without parsing.
        /// </summary>
        void SendResult(string c)
        {
            tm.Stop();
            if (ResultReceived != null)
                if (string.IsNullOrEmpty(c))
                    ResultReceived("");
                else
                    ResultReceived(ParseOutput(c));
        }

        /// <summary>
        /// Lowercases the whole text and keeps only what lies between the first &lt;response&gt;
        /// and the following &lt;/response&gt;, if present. Example:
        /// "&lt;Response&gt;OK&lt;/Response&gt;" becomes "&lt;response&gt;ok&lt;/response&gt;". The
        /// tag is found at 0, the text from index 10 (the tag's length) is "ok&lt;/response&gt;",
        /// and cutting at index 2 gives "ok".
        /// </summary>
        string ParseOutput(string c)
        {
            c = c.ToLower();
            int i1 = c.IndexOf("<response>");
            if (i1 >= 0)
            {
                c = c.Substring(i1 + 10);
                int i2 = c.IndexOf("</response>");
                if (i2 >= 0) c = c.Substring(0, i2);
            }
            return c.Trim();
        }

        /// <summary>
        /// Fires once the interval passes without SendResult having stopped the timer, and reports
        /// the code "t0".
        /// </summary>
        void tm_Tick(object sender, EventArgs e)
        {
            SendResult("t0");
        }

        public static Pos CurrentPos;
        /// <summary>
        /// dir is the Draft subfolder of the executable's folder, where NetPosPcV4 writes request
        /// files. dir2 is the executable's folder itself, which it watches for the answer.
        /// </summary>
        private string dir = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Draft\\";
        private string dir2 = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
        /// <summary>
        /// Validates the settings, adjusts the amount, then hands the request to the external
        /// program or to a device routine. Each validation failure reports a short code through
        /// SendResult and returns without contacting any device.
        /// </summary>
        public void PosSend(double price)
        {
            // Network types need a non-empty IP, and serial types need a non-empty Com and at
            // least one serial port present on the machine.
            if (ConType == 1 || ConType == 3)
            {
                if (String.IsNullOrEmpty(IP))
                {
                    SendResult("t8");
                    return;
                }
            }
            else if (ConType == 2 || ConType == 4)
            {
                if (String.IsNullOrEmpty(Com))
                {
                    SendResult("t9");
                    return;
                }
                else if (System.IO.Ports.SerialPort.GetPortNames().Length == 0)
                {
                    SendResult("t10");
                    return;
                }
            }
            else
            {
                SendResult("t16");
                return;
            }
            // Only the two Toman currency settings are accepted; any other display currency
            // reports "t18".
            if (Utils.DisplayData.Currency != PosCurrency.Toman && Utils.DisplayData.Currency != PosCurrency.Toman2)
            {
                SendResult("t18");
                return;
            }
            // Toman2 amounts are multiplied by ten, so 5000 becomes 50000 before it reaches the
            // device.
            if (Utils.DisplayData.Currency == PosCurrency.Toman2) price *= 10;

            // A price of -1 or less marks a connection test. Only device 1 keeps the negative
            // value, which Sadad() turns into ConnectionTest. Every other device gets 10000
            // instead, and values between -1 and 0 pass through unchanged.
            if (price <= -1 && DeviceID != 1) price = 10000;

            // The ternary yields 1 for DeviceID 3 or 4 and MethodID otherwise, and the second test
            // requires DeviceID 1. So only device 1 with MethodID 2 or more takes the external
            // program path. For example, DeviceID 1 with MethodID 2 gives 2 > 1, which is true.
            if (((DeviceID == 3 || DeviceID == 4) ? 1 : MethodID) > 1 && DeviceID == 1)
            {
                // Picks output0.txt to output9.txt in turn. After output9.txt, the counter wraps
                // back to 0.
                OutputFile = string.Format("output{0}.txt", outputnum);
                outputnum = (outputnum + 1) % 10;
                SendPortal(price, "PosSend.exe");
            }
            else
            {
                ApplyDevice(price);
                
            }
        }

        /// <summary>
        /// Dispatches by DeviceID. A DeviceID outside 1 to 8, or a ConType that device does not
        /// support, reports nothing at all, so no ResultReceived event follows.
        /// </summary>
        private void ApplyDevice(double price)
        {
            switch (DeviceID)
            {
                case 1:
                    Sadad(price);
                    break;
                case 2:
                    IPS(price);
                    break;
                case 3:// POS-PC.V3
                    // Device 3 handles ConType 4 in neither branch, so a serial-style type 4
                    // reaches no routine.
                    if (ConType == 1 || ConType == 2)
                        NewPosPc(price);
                    else if (ConType == 3)
                        NetPosPc(price);
                    break;
                case 4:// POS-PC.V4
                    if (ConType == 1 || ConType == 2)
                        NewPosPcV4(price);
                    else if (ConType == 3 || ConType == 4)
                        NetPosPcV4(price);
                    break;
                case 5:// SEP
                    SEP(price);
                    break;
                case 6:// Bank Mellat
                    Mellat(price);
                    break;
                case 7:// SHETAB
                    Shetab(price);
                    break;
                case 8:// PARDAKHTNEVIN
                    PardakhtNevin(price);
                    break;
            }
        }

        /// <summary>
        /// Launches an external program that talks to the device and writes its answer to
        /// OutputFile. A file watcher then picks the answer up in fsw_Changed. Empty fields are
        /// replaced with placeholders so every argument position stays filled, and these
        /// placeholders remain stored on the instance afterwards.
        /// </summary>
        void SendPortal(double price, string FileName)
        {
            if (string.IsNullOrEmpty(Terminal)) Terminal = "-1";
            if (string.IsNullOrEmpty(IP)) IP = "null";
            if (string.IsNullOrEmpty(Com)) Com = "-1";
            // The watcher is created before the process starts, so an answer written immediately
            // is not missed. Its filter is the file name only, inside the executable's folder.
            fsw = new System.IO.FileSystemWatcher
            {
                Path = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath),
                Filter = System.IO.Path.GetFileName(OutputFile),
                EnableRaisingEvents = true
            };
            fsw.Changed += new System.IO.FileSystemEventHandler(fsw_Changed);

            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = FileName;
            // Argument order is PSPID, DeviceID, Terminal, ConType, IP, Com, price and output file
            // name. String values are quoted so they can contain spaces.
            proc.StartInfo.Arguments =
                  String.Format("\"{0}\" {1} \"{2}\" {3} \"{4}\" \"{5}\" {6} \"{7}\"",
                                PSPID, DeviceID, Terminal, ConType, IP, Com, price, OutputFile);
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.CreateNoWindow = true;
            try
            {
                proc.Start();
            }
            catch (Exception e)
            {
                // If the program cannot be started, the exception message is reported at once and
                // the timer is never started.
                SendResult(e.Message);
                return;
            }
            // Starts the 60-second timeout only after a successful launch.
            tm.Start();
        }

        /// <summary>
        /// Can fire several times while the file is being written. Each event returns early until
        /// the file can be opened exclusively, and then the content is read once.
        /// </summary>
        void fsw_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            if (IsBeingWritten(OutputFile))
                return;
            string res = "";
            try
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(OutputFile);
                // NUL characters are removed from the answer before it is reported.
                string text = sr.ReadToEnd().Replace("\0", "");
                sr.Close();
                res = text;
            }
            catch (Exception ex)
            {
                res = ex.Message;
            }
            finally
            {
                // Runs whether or not the read succeeded, so a read error is also reported and the
                // timer is stopped in both cases.
                tm.Stop();
                SendResult(res);
                try
                {
                    // Deletes the answer file so the same name can be reused ten requests later. A
                    // failed delete is ignored.
                    System.IO.File.Delete(OutputFile);
                }
                catch
                {
                    // do nothing
                }
            }
        }

        // A reader's answer file that cannot be opened alone is still being written; a later Changed event will follow.
        static bool IsBeingWritten(string path)
        {
            try
            {
                // Opening with FileShare.None fails with an IOException while any other handle is
                // open. A missing file raises FileNotFoundException, which is also an IOException,
                // so it counts as still being written too.
                new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None).Close();
                return false;
            }
            catch (System.IO.IOException)
            {
                return true;
            }
            catch (Exception)
            {
                // Any other exception, for example an access error, is treated as "not being
                // written", so the caller goes on to read the file and reports the error.
                return false;
            }
        }

        /// <summary>
        /// Splits "host:port" into host and port parts. Callers treat element 0 as the host and use
        /// a device-specific default port when there is no second element.
        /// </summary>
        string[] SplitIP(string ip)
        {
            if (IP.Contains(":"))
                return ip.Split(':');
            else
                return new string[] { ip };
        }

        /* ********** SADAD ********** */
        void Sadad(double price)
        {
            // ConType 1 uses LAN and 2 uses serial. The library is initialised on the calling
            // thread before the worker starts.
            if (ConType == 1)
                sadad.SetLan(IP);
            else if (ConType == 2)
                sadad.SetCom(Com);
            sadad.Initialization(SSP1126.PcPos.Infrastructure.ResponseLanguage.Persian, 3, SSP1126.PcPos.Infrastructure.AsyncType.Async);
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(delegate()
            {
                // A negative price here comes only from PosSend's test case for device 1 and runs
                // a connection test instead of a purchase. Both calls deliver their outcome
                // through sadad_PosResultReceived.
                if (price < 0)
                    sadad.ConnectionTest();
                else
                    sadad.PcStarterPurchase(price.ToString(), "", "", "", "", "", "", -1, null, -1);
            }));
            t.Start();
        }

        void sadad_PosResultReceived(SSP1126.PcPos.Infrastructure.PosResult result)
        {
            // Forwards the library's response description as the result text, which SendResult
            // then lowercases and trims.
            SendResult(result.ResponseDescription);
        }
        /* ********** End SADAD ********** */

        /* ********** IPS ********** */
        void IPS(double price)
        {
            // Replaces the listener created in the constructor with one on the port given after
            // ':' in IP, or on 17000 if there is none.
            string[] s = SplitIP(IP);
            if (s.Length > 1)
            {
                ips = new PosInterface.PCPos(int.Parse(s[1]));
                ips.ListenPos(this);
            }
            else
            {
                ips = new PosInterface.PCPos(17000);
                ips.ListenPos(this);
            }
            // LAN uses the host part of IP. Serial runs at 115200 baud.
            if (ConType == 1)
                ips.InitLAN(s[0]);
            else if (ConType == 2)
                ips.InitSerial(Com, 115200);
            // Asynchronous: the outcome arrives later through OnTransactionDone or OnFinish on
            // this instance.
            ips.DoASyncPayment(price.ToString(), "", "", DateTime.Now, this);
        }

        public void OnFinish(string message)
        {
            // Prefixes a fixed failure text to the library's message.
            SendResult("عملیات پرداخت ناموفق " + message);
        }

        /// <summary>
        /// Called by the IPS listener when a device sends an inquiry. It starts a payment with the
        /// received data against the sender's address and also reports a diagnostic line that
        /// includes that data.
        /// </summary>
        public void OnPosInquiryRequest(string data, string ip)
        {
            ips.InitLAN(ip);
            ips.DoASyncPayment(data, "", "", DateTime.Now, this);
            SendResult("Plugin is requesting plugin. -- ip: " + ip + "-- data: " + data);
        }

        /// <summary>
        /// Supplies the prompt shown by the device for an inquiry, accepting entries of 3 to 6
        /// characters.
        /// </summary>
        public PosInterface.PosInquiryTitleResponseModel OnTitleRequest()
        {
            PosInterface.PosInquiryTitleResponseModel ret = new PosInterface.PosInquiryTitleResponseModel();
            ret.Title = "پرداخت در پورتال";
            ret.MinimumCharacter = 3;
            ret.MaximumCharacter = 6;
            return ret;
        }

        public void OnTransactionDone(PosInterface.TransactionResult result)
        {
            // Reports the result object's string form after a fixed prefix.
            SendResult("OnTransactionDone: " + result);
        }


        /* ********** End IPS ********** */

        void NewPosPc(double price)
        {
            // Runs the whole V3 transaction synchronously on a worker thread and reports its
            // return code through Analyze2.
            System.Threading.Thread t = new System.Threading.Thread(
                            new System.Threading.ThreadStart(delegate()
            {
                POS_PC_v3.Transaction.Connection conn = new POS_PC_v3.Transaction.Connection();
                // The socket receive timeout is 60000 ms, the same as the timer interval, although
                // this path does not start the timer.
                conn.POSPC_TCPCOMMU_SocketRecTimeout = 60000;

                if (ConType == 1)
                {
                    conn.CommunicationType = "TCP_COMMU";
                    string[] s = SplitIP(IP);
                    conn.POS_IP = s[0];
                    // TCP defaults to port 1024. Serial (ConType 2) runs at 9600 baud on Com.
                    conn.POS_PORTtcp = s.Length > 1 ? int.Parse(s[1]) : 1024;
                }
                else
                {
                    conn.CommunicationType = "SERIAL_COMMU";
                    conn.PC_PORT_Name = Com;
                    conn.PC_PORT_BaudRate = 9600;
                }

                try
                {
                    POS_PC_v3.Result res = new POS_PC_v3.Transaction(conn).Debits_Goods_And_Service("@v6.6.3", "", "5214", price.ToString(), "", "", "");
                    SendResult(Analyze2(res.ReturnCode.ToString()));
                }
                catch (Exception ex)
                {
                    SendResult(ex.Message);
                }
            }));
            t.Start();
        }

        /// <summary>
        /// Turns a V3 return code into display text. Text that is not a number gets a fixed
        /// "invalid number" message, 100 is success, and listed codes map through two parallel
        /// arrays. Any other code gets a generic "unknown" message.
        /// </summary>
        string Analyze2(string c)
        {
            int code;
            if (!int.TryParse(c, out code)) return "خطا - شماره خطا نامعتبر";

            if (code == 100) return "تراكنش با موفقيت انجام شد";

            // Both arrays hold 51 entries, and index i of f pairs with index i of s, so an entry
            // added to one must be added to the other at the same position. Example: 103 is at
            // index 2 and maps to "CardError". 161 is at index 34 and maps to "Pack_First Error".
            int[] f = 
            {
                101,102,103,104,105,106,107,108,109,110,111,
                112,113,114,115,116,117,118,119,120,121,
                122,123,124,125,126,127,128,129,130,131,
                132,133,134,
                161,162,163,164,165,166,167,168,169,170,
                171,172,173,174,175,176,
                200
            };
            string[] s = 
            {
                "BDGrpSAMCmd Error",
                "DataLine Error",
                "CardError",
                "خطا در ارتباط با سيم كارت",
                "خطا در ارتباط با پورت سريال",
                "پاسخ نامعتبر از طرف سيم كارت",
                "تاريخ سيم كارت نامعتبر",
                "خطا در دستگاه",
                "خطا در كنترلر دستگاه عابر بانك",
                "خطا در عمليات بات باكس دستگاه عابر بانك",
                "تراكنش ناموفق",
                "تراكنش كنسل شد",
                "عدم انجام تراكنش در پاسخ به دستور چاپ",
                "زمان انتظار عابر بانك",
                "Login Error",
                "شربال كانكت",
                "پاسخ خالي",
                "دستور ناقص",
                "امكان برقراري ارتباط با بانك وجود ندارد",
                "خطاي غير منتظره",
                " ",
                " ",
                "تاريخ نامعتبر",
                "PCIEntryFlag Error. Please Retry",
                "خطا در چاپگر دستگاه عابر بانك",
                " ",
                "ReadTagsData Error",
                " ",
                " ",
                "Contactless_MaxTransactionNumPerBunch Error",
                "Contactless_MaxTransactionSumPerBunch Error",
                "UnKnow Error",
                "Send Photo Error",
                "Send Log Error",
                "Pack_First Error",
                "Empty Account",
                "Enrollment Error",
                "psPCIEntryFlag",
                "پاسخ ناشناخته از بانك",
                "خطاي ناشناخته",
                "Error 167",
                "Error 168",
                "Error 169",
                "Error 170",
                "Error 171",
                "Error 172",
                "Error 173",
                "Error 174",
                "Error 175",
                "Error 176",
                "Error 200"
            };

            // A linear search, so the first match wins if a code is ever listed twice.
            for (int i = 0; i < f.Length; i++)
                if (f[i] == code)
                    return s[i];

            return "خطا - شماره خطا مشخص نیست";
        }

        /// <summary>
        /// Network V3 path: sends one JSON sale request over TCP, reads a single reply and looks up
        /// its ResponseCode through Analyze2.
        /// </summary>
        void NetPosPc(double price)
        {
            System.Threading.Thread t = new System.Threading.Thread(
                            new System.Threading.ThreadStart(delegate()
            {
                System.Net.Sockets.TcpClient client = null;
                try
                {
                    System.Net.ServicePointManager.Expect100Continue = false;
                    byte[] buffer = new byte[10025];
                    string[] s = SplitIP(IP);
                    // Uses the port after ':' in IP, or 1024 if there is none. The TcpClient
                    // constructor connects immediately and throws on failure, which lands in the
                    // catch below.
                    if (s.Length > 1)
                        client = new System.Net.Sockets.TcpClient(s[0], int.Parse(s[1]));
                    else
                        client = new System.Net.Sockets.TcpClient(s[0], 1024);
                    if (!client.Connected)
                    {
                        // Shows a message box and returns without SendResult, so no ResultReceived
                        // event follows in this case.
                        MessageBox.Show("Unable to connect to the POS device.");
                        return;
                    }
                    System.Net.Sockets.NetworkStream stream = client.GetStream();
                    // Builds {"Command":"Sale","Amount":<price>} by hand. For a price of 15000 the
                    // request is {"Command":"Sale","Amount":15000}.
                    string request = "{\"Command\":\"Sale\",";
                    request = request + "\"Amount\":" + price.ToString();
                    request += "}";
                    byte[] data = System.Text.Encoding.ASCII.GetBytes(request);
                    stream.Write(data, 0, data.Length);
                    // Waits up to 180000 ms, three minutes, for the reply, and reads it with a
                    // single Read call of at most 10025 bytes.
                    stream.ReadTimeout = 180000;
                    stream.Read(buffer, 0, buffer.Length);
                    Dictionary<string, string> values = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(System.Text.Encoding.UTF8.GetString(buffer));
                    // If the reply has no ResponseCode key, code stays "" and Analyze2 reports its
                    // invalid-number message.
                    string code = "";
                    foreach (KeyValuePair<string, string> p in values)
                    {
                        if (p.Key == "ResponseCode")
                            code = p.Value;
                    }
                    SendResult(Analyze2(code));
                    client.Close();
                }
                catch
                {
                    // Any failure in the exchange, including JSON parsing, reports one generic
                    // message. Errors while reporting or closing are swallowed so the worker
                    // thread ends quietly.
                    try
                    {
                        SendResult("Error communicating with the POS device.");
                        try
                        {
                            if (client != null) client.Close();
                        }
                        catch
                        {
                            // do nothing
                        }
                    }
                    catch
                    {
                        // do nothing
                    }
                }
            }));
            t.Start();
        }

        /// <summary>
        /// V4 over LAN or serial through the bahamta client set up in the constructor. The timer
        /// starts first, so a sale with no BahamtaDone event within a minute reports "t0".
        /// </summary>
        void NewPosPcV4(double price)
        {
            tm.Start();
            if (ConType == 1)
            {
                bahamta.SetConnectionType(FinanceTools.Shetab.Bahamta.ConnectionType.Lan);
                string[] s = SplitIP(IP);
                if (s.Length > 1)
                {
                    bahamta.SetIP(s[0]);
                    bahamta.SetPort(int.Parse(s[1]));
                }
                else
                {
                    bahamta.SetIP(s[0]);
                    // LAN defaults to port 1362 when IP has no ":port" part.
                    bahamta.SetPort(1362);
                }
            }
            else if (ConType == 2)
            {
                bahamta.SetConnectionType(FinanceTools.Shetab.Bahamta.ConnectionType.Serial);
                bahamta.SetComPort(Com);
            }
            bahamta.Amount = price.ToString();
            System.Threading.Thread t = new System.Threading.Thread(
                            new System.Threading.ThreadStart(delegate()
            {
                // A negative price runs a connection test that reports success or failure
                // directly, without waiting for BahamtaDone.
                if (price < 0)
                {
                    if (bahamta.TestConnection())
                    {
                        SendResult("Connection to the POS device was successful.");
                        return;
                    }
                    SendResult("Connection to the POS device failed.");
                    return;
                }
                bahamta.Sale();
            }));
            t.Start();
        }

        /// <summary>
        /// Reads the transaction response code from the client. If it is not numeric, TryParse
        /// leaves code at 0, and the client's own text for that code is reported.
        /// </summary>
        void bahamta_BahamtaDone(string c)
        {
            int code;
            int.TryParse(bahamta.GetResponse().GetTrxnResp(), out code);
            SendResult(bahamta.GetResponse().ResponseText(code));
        }

        /// <summary>
        /// V4 network path through files: writes the request as
        /// Price=...&amp;ConType=...&amp;IP=...&amp;Port=... to Draft\SepOut-&lt;name&gt; and
        /// watches the executable's folder for &lt;name&gt;. The name is MellatOut- followed by the
        /// month, day, hour and minute, so requests within the same minute share it.
        /// </summary>
        void NetPosPcV4(double price)
        {
            tm.Start();
            System.Threading.Thread t = new System.Threading.Thread(
                new System.Threading.ThreadStart(delegate()
                {
                    string d = "MellatOut-" + DateTime.Now.ToString("MMddHHmm") + ".txt";
                    fsw2 = new System.IO.FileSystemWatcher
                    {
                        Path = dir2,
                        Filter = System.IO.Path.GetFileName(d),
                        EnableRaisingEvents = true
                    };
                    fsw2.Changed += new System.IO.FileSystemEventHandler(fsw2_Changed);
                    // The amount is appended with the default number formatting, and the remaining
                    // key=value pairs follow joined by '&'.
                    string data = "Price=" + price;
                    if (ConType == 1 || ConType == 3)
                    {
                        data += "&ConType=LAN";
                        string[] s = SplitIP(IP);
                        if (s.Length > 1)
                        {
                            data += "&IP=" + s[0];
                            data += "&Port=" + s[1];
                        }
                        else
                        {
                            data += "&IP=" + IP;
                            // Without ":port" in IP, the whole IP string is sent with port 1362.
                            data += "&Port=1362";
                        }
                    }
                    else
                    {
                        data += "&ConType=COM";
                        data += "&PORT=" + Com;
                    }
                    // The watcher is set up before this write, so an answer file produced quickly
                    // by the other side is caught.
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(dir + "SepOut-" + d);
                    sw.Write(data);
                    sw.Close();
                }));
            t.Start();
        }

        /// <summary>
        /// Handles the V4 answer file once it can be opened exclusively. It stops the timer,
        /// reports a result and always tries to delete the file so a later request with the same
        /// name starts clean.
        /// </summary>
        void fsw2_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            if (IsBeingWritten(e.FullPath))
                return;
            tm.Stop();
            try
            {
                string res;
                try
                {
                    System.IO.StreamReader sr = new System.IO.StreamReader(e.FullPath);
                    string text = sr.ReadToEnd();
                    sr.Close();
                    // A text containing <response> is reported as one fixed string instead of its
                    // content. Otherwise the text is cut at the first </response>, or kept whole
                    // when that tag is absent.
                    if (text.ToLower().Contains("<response>"))
                        SendResult("طراز 6.6.3 – بانک سامان الکترونیک");
                    else
                    {
                        int i = text.ToLower().IndexOf("</response>");
                        if (i < 0) i = text.Length;
                        SendResult(text.Substring(0, i));
                    }
                }
                catch (Exception ex)
                {
                    res = ex.Message;
                    SendResult(res);
                }
            }
            finally
            {
                try
                {
                    System.IO.File.Delete(e.FullPath);
                }
                catch
                {
                    // do nothing
                }
            }
        }

        /// <summary>
        /// Synchronous sale on a worker thread. LAN defaults to port 8888, and any other ConType is
        /// treated as serial using Com.
        /// </summary>
        void SEP(double price)
        {
            System.Threading.Thread t = new System.Threading.Thread(
                            new System.Threading.ThreadStart(delegate()
            {
                Sadad.PcPos.Core.PcPosBusiness pos;
                if (ConType == 1)
                {
                    string[] s = SplitIP(IP);
                    pos = new Sadad.PcPos.Core.PcPosBusiness()
                    {
                        Amount = price.ToString(),
                        ConnectionType = global::Sadad.PcPos.Core.PcPosConnectionType.Lan,
                        Ip = s[0],
                        Port = s.Length > 1 ? int.Parse(s[1]) : 8888
                    };
                }
                else
                {
                    pos = new Sadad.PcPos.Core.PcPosBusiness()
                        {
                            Amount = price.ToString(),
                            ConnectionType = global::Sadad.PcPos.Core.PcPosConnectionType.Serial,
                            ComPortName = Com
                        };
                }
                try
                {
                    Sadad.PcPos.Core.PosResult res = pos.SyncSaleTransaction();
                    // Reports the library's status text. Exceptions report their message instead.
                    SendResult(res.PcPosStatus);
                }
                catch (Exception ex)
                {
                    SendResult(ex.Message);
                }
            }));

            t.Start();
        }

        /// <summary>
        /// Synchronous sale on a worker thread. LAN defaults to port 7000, and any other ConType
        /// opens the serial port named in Com.
        /// </summary>
        void Mellat(double price)
        {
            System.Threading.Thread t = new System.Threading.Thread(
                new System.Threading.ThreadStart(delegate()
                {
                    PcPosClassLibrary.PCPOS pc;
                    if (ConType == 1)
                    {
                        string[] s = SplitIP(IP);
                        pc = new PcPosClassLibrary.PCPOS(s.Length > 1 ? int.Parse(s[1]) : 7000, s[0]);
                    }
                    else
                        pc = new PcPosClassLibrary.PCPOS(Com);
                    try
                    {
                        // The cast to long drops any fraction, so 1234.9 is sent as 1234.
                        PcPosClassLibrary.RecievedData res = pc.SyncSale((long)price);
                        // A null reply reports "t6", an error reply its message, and a successful
                        // reply a fixed text. The connection is closed only when no exception was
                        // thrown.
                        if (res == null)
                            SendResult("t6");
                        else if (res.HasError)
                            SendResult(res.ErrorMessage);
                        else
                            SendResult("طراز 0.0.0 - جمهوری اسلامی ایران");
                        pc.Close();
                    }
                    catch (Exception ex)
                    {
                        SendResult(ex.Message);
                    }
                }));
            t.Start();
        }

        /// <summary>
        /// Creates a new client for each call and subscribes to its ResultReceived event, then
        /// starts it on a worker thread. The outcome arrives through hybrsfClient_ResultReceived.
        /// LAN defaults to port 1362.
        /// </summary>
        void Shetab(double price)
        {
            FinanceTools.Hybrsf.HybrsfClient hybrsfClient = new FinanceTools.Hybrsf.HybrsfClient();
            if (ConType == 1)
            {
                hybrsfClient.SetConnectionType(FinanceTools.Hybrsf.HybrsfClient.ConnectionType.Lan);
                string[] s = SplitIP(IP);
                if (s.Length > 1)
                {
                    hybrsfClient.SetIP(s[0]);
                    hybrsfClient.SetPort(int.Parse(s[1]));
                }
                else
                {
                    hybrsfClient.SetIP(s[0]);
                    hybrsfClient.SetPort(1362);
                }
            }
            else if (ConType == 2)
            {
                hybrsfClient.SetConnectionType(FinanceTools.Hybrsf.HybrsfClient.ConnectionType.Serial);
                hybrsfClient.SetComPort(Com);
            }
            hybrsfClient.Amount = price.ToString();
            hybrsfClient.ResultReceived += new FinanceTools.Hybrsf.HybrsfClient.ResultReceivedHandler(hybrsfClient_ResultReceived);
            System.Threading.Thread t = new System.Threading.Thread(
                new System.Threading.ThreadStart(delegate()
                {
                    // A negative price sends an amount of "0" instead.
                    if (price < 0)
                    {
                        hybrsfClient.Amount = "0";
                        hybrsfClient.Start();
                        return;
                    }
                    hybrsfClient.Start();
                }));
            t.Start();
        }

        void hybrsfClient_ResultReceived(string c)
        {
            SendResult(c);
        }

        /// <summary>
        /// Synchronous sale on a worker thread with 60-second timeouts. LAN defaults to port 8020.
        /// Serial uses 115200 baud and a numeric port number.
        /// </summary>
        void PardakhtNevin(double price)
        {
            System.Threading.Thread t = new System.Threading.Thread(
                new System.Threading.ThreadStart(delegate()
                {
                    VPCPOS.clsCommunication comm;
                    if (ConType == 1)
                    {
                        string[] s = SplitIP(IP);
                        comm = new VPCPOS.clsCommunication() { ConnType = 1, TimeOut = 60, IPAddress = s[0] };
                        comm.IPPort = s.Length > 1 ? int.Parse(s[1]) : 8020;
                    }
                    else
                    {
                        comm = new VPCPOS.clsCommunication();
                        comm.ConnType = 0;
                        comm.TimeOut = 60;
                        comm.BaundRate = 115200;
                        // Keeps only the digits of Com, with a leading "0" so the result always
                        // parses. "COM3" becomes "03", which is 3, and a name with no digits
                        // becomes "0", which is 0.
                        comm.PortNumber = int.Parse("0" + new string(Array.FindAll(Com.ToCharArray(), char.IsDigit)));
                    }
                    try
                    {
                        VPCPOS.clsMessage msg = new VPCPOS.clsMessage()
                        {
                            CancelTimeout = 60,
                            ccommunication = comm,
                            crequest = new VPCPOS.clsrequests()
                            {
                                msgTyp = VPCPOS.clsMessage.MsgType.Sale,
                                bankId = 1,
                                POSSerialEnable = false,
                                POSSerialData = "",
                                terminalID = Terminal,
                                amount = price.ToString(),
                                printStr = ""
                            }
                        };
                        // 0 means success. Every other return value, listed or not, is reported as
                        // "POS error " followed by the number.
                        int result = msg.SendMessage(1);
                        if (result == 0)
                        {
                            SendResult("تراكنش با موفقيت انجام شد");
                            return;
                        }
                        string res = "";
                        switch (result)
                        {
                            case 1:
                                res = "POS error 1";
                                break;
                            case 2:
                                res = "POS error 2";
                                break;
                            case 3:
                                res = "POS error 3";
                                break;
                            case 4:
                                res = "POS error 4";
                                break;
                            case 5:
                                res = "POS error 5";
                                break;
                            case 6:
                                res = "POS error 6";
                                break;
                            case 7:
                                res = "POS error 7";
                                break;
                            case 8:
                                res = "POS error 8";
                                break;
                            case 9:
                                res = "POS error 9";
                                break;
                            case 10:
                                res = "POS error 10";
                                break;
                            case 11:
                                res = "POS error 11";
                                break;
                            case 12:
                                res = "POS error 12";
                                break;
                            case 13:
                                res = "POS error 13";
                                break;
                            case 50:
                                res = "POS error 50";
                                break;
                            case 51:
                                res = "POS error 51";
                                break;
                            case 55:
                                res = "POS error 55";
                                break;
                            case 57:
                                res = "POS error 57";
                                break;
                            case 98:
                                res = "POS error 98";
                                break;
                            case 99:
                                res = "POS error 99";
                                break;
                            default:
                                res = "POS error " + result.ToString();
                                break;
                        }
                        // Sets IsRecievingData to 1 before the error is reported. The success
                        // branch returns before reaching this step.
                        if (msg.IsRecievingData != 1)
                            msg.IsRecievingData = 1;
                        SendResult(res);
                    }
                    catch (Exception ex)
                    {
                        SendResult(ex.Message);
                    }
                }));
            t.Start();
        }

        #region Static Methods
        /// <summary>
        /// A null status returns all rows. true or false filters on Status, formatted into the SQL
        /// as True or False. Rows are ordered by Id or by Name. The shared connection is opened
        /// here and closed after reading.
        /// </summary>
        public static List<Pos> GetList(bool? status, bool useDefaultOrder)
        {
            List<Pos> items = new List<Pos>();
            Utils.OpenConnection();
            System.Data.OleDb.OleDbDataReader dr = new System.Data.OleDb.OleDbCommand(
                "SELECT * FROM Pos" +
                (status == null ? "" : String.Format(" WHERE Status={0}", status)) +
                (useDefaultOrder ? " ORDER BY Id" : " ORDER BY Name"),
                DataAccess.DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
            {
                Pos item = Load(dr);
                items.Add(item);
            }
            dr.Close();
            DataAccess.DatabaseHelper.MainConnection.Close();
            return items;
        }

        /// <summary>
        /// Returns null when no row has the given Id.
        /// </summary>
        public static Pos Get(int id)
        {
            Pos item = null;
            Utils.OpenConnection();
            System.Data.OleDb.OleDbDataReader dr = new System.Data.OleDb.OleDbCommand(
                String.Format("SELECT * FROM Pos WHERE Id={0}", id),
                DataAccess.DatabaseHelper.MainConnection).ExecuteReader();
            if (dr.Read())
                item = Load(dr);
            dr.Close();
            DataAccess.DatabaseHelper.MainConnection.Close();
            return item;
        }

        /// <summary>
        /// Returns the first row whose Default column is 1, or null. Default is bracketed because
        /// it is an SQL keyword.
        /// </summary>
        public static Pos GetDefault()
        {
            Pos item = null;
            Utils.OpenConnection();
            System.Data.OleDb.OleDbDataReader dr = new System.Data.OleDb.OleDbCommand(
                "SELECT * FROM Pos WHERE [Default]=1", DataAccess.DatabaseHelper.MainConnection).ExecuteReader();
            if (dr.Read())
                item = Load(dr);
            dr.Close();
            DataAccess.DatabaseHelper.MainConnection.Close();
            return item;
        }

        /// <summary>
        /// Clears every row first and then flags the given id, so at most one row is default
        /// afterwards. If the id matches no row, no default remains.
        /// </summary>
        public static void SetDefault(int id)
        {
            Utils.OpenConnection();
            DataAccess.DatabaseHelper.ExecuteCommand("UPDATE Pos SET [Default]=0");
            DataAccess.DatabaseHelper.ExecuteCommand(String.Format("UPDATE Pos SET [Default]=1 WHERE Id={0}", id));
            DataAccess.DatabaseHelper.MainConnection.Close();
        }

        /// <summary>
        /// Status is written into the SQL as True or False.
        /// </summary>
        public static void SetStatus(int id, bool status)
        {
            Utils.OpenConnection();
            DataAccess.DatabaseHelper.ExecuteCommand(String.Format("UPDATE Pos SET Status={0} WHERE Id={1}", status, id));
            DataAccess.DatabaseHelper.MainConnection.Close();
        }

        /// <summary>
        /// Input with isUpdate false includes Default and Status, so a new row gets them from the
        /// item.
        /// </summary>
        public static int Insert(Pos item)
        {
            return DataAccess.DatabaseHelper.InsertWithNewId(Input(item, false), "Pos");
        }

        /// <summary>
        /// Updates leave Default and Status untouched; SetDefault and SetStatus change those
        /// columns.
        /// </summary>
        public static int Update(Pos item)
        {
            return DataAccess.DatabaseHelper.UpdateRecord(Input(item, true), "Pos");
        }

        public static void Delete(int id)
        {
            Utils.OpenConnection();
            DataAccess.DatabaseHelper.ExecuteCommand(String.Format("DELETE FROM Pos WHERE Id={0}", id));
            DataAccess.DatabaseHelper.MainConnection.Close();
        }

        public static bool CheckDuplicate(int id, string name)
        {
            // Name must be non-null because it is trimmed before the lookup.
            return DataAccess.DatabaseHelper.RecordExists("Pos", "Name", name.Trim(), "Id", id);
        }
        #endregion

        #region Private Mehtods
        /// <summary>
        /// Direct casts require non-null values of matching types: integers for the id columns and
        /// Default, and a boolean for Status. Null text columns become "" through ToString.
        /// </summary>
        static Pos Load(System.Data.OleDb.OleDbDataReader dr)
        {
            return new Pos()
            {
                ID = (int)dr["Id"],
                Name = dr["Name"].ToString(),
                MethodID = (int)dr["MethodId"],
                Terminal = dr["Terminal"].ToString(),
                Com = dr["Com"].ToString(),
                IP = dr["Ip"].ToString(),
                ConType = (int)dr["ConType"],
                DeviceID = (int)dr["DeviceId"],
                PSPID = (int)dr["PspId"],
                BankID = (int)dr["BankId"],
                Default = (int)dr["Default"],
                Status = (bool)dr["Status"],
            };
        }

        /// <summary>
        /// Name, Com, IP and Terminal are trimmed, so all four must be non-null or this throws.
        /// </summary>
        static List<DBQueryField> Input(Pos item, bool isUpdate)
        {
            List<DBQueryField> fields = new List<DBQueryField>();
            fields.Add(new DBQueryField("Id", item.ID, DBDataType.Integer));
            fields.Add(new DBQueryField("Name", item.Name.Trim(), DBDataType.String));
            fields.Add(new DBQueryField("MethodId", item.MethodID, DBDataType.Integer));
            fields.Add(new DBQueryField("PspId", item.PSPID, DBDataType.Integer));
            fields.Add(new DBQueryField("DeviceId", item.DeviceID, DBDataType.Integer));
            fields.Add(new DBQueryField("ConType", item.ConType, DBDataType.Integer));
            fields.Add(new DBQueryField("Com", item.Com.Trim(), DBDataType.String));
            fields.Add(new DBQueryField("Ip", item.IP.Trim(), DBDataType.String));
            fields.Add(new DBQueryField("BankId", item.BankID, DBDataType.Integer));
            fields.Add(new DBQueryField("Terminal", item.Terminal.Trim(), DBDataType.String));

            // queryfields is the same list as fields, not a copy, so the insert-only fields are
            // appended to the one list that gets returned.
            List<DBQueryField> queryfields = fields;
            if (!isUpdate)
            {
                queryfields.Add(new DBQueryField("Default", item.Default, DBDataType.Integer));
                queryfields.Add(new DBQueryField("Status", item.Status, DBDataType.Boolean));
            }
            return queryfields;
        }
        #endregion
    }
}
