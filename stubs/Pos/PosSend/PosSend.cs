// Stand-in for the card-reader helper programs that Pos (src/ValdaLor/Classes/Pos.cs) talks to outside the SDKs, built as
// PosSend.exe beside EasyFactor (the build compiles it with mcs together with ../PcPosReader.cs). Each answers
// from the card reader stand-in PcPosReader.
//   PosSend.exe "PSPID" DeviceID "Terminal" ConType "IP" "Com" price "outputN.txt"
//       the PosSend.exe that Pos.SendPortal starts (device 1, method Async): writes its answer into the output
//       file, in the current folder, as <response>answer</response>.
//   PosSend.exe serve [port]
//       runs until stopped as two devices: the network reader of device 3, connection 3 (Pos.NetPosPc), on
//       127.0.0.1:port (1024), answering {"Command":"Sale","Amount":n} with {"ResponseCode":"100"} (approved) or
//       "111" (failed); and the Draft exchange of device 4, connections 3 and 4 (Pos.NetPosPcV4): it answers each
//       request <this folder>\Draft\SepOut-<name> (Price=..&ConType=LAN&IP=..&Port=.. or &ConType=COM&PORT=..)
//       with the file <this folder>\<name>: <response>answer</response>, or the reason no reader answered.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using PcPosStandIn;

internal static class PosSend
{
    private static int Main(string[] args)
    {
        if (args.Length >= 1 && args[0] == "serve")
        {
            Serve(args.Length > 1 ? int.Parse(args[1]) : 1024);
            return 0;
        }
        if (args.Length < 8)
        {
            Console.Error.WriteLine("PosSend.exe \"PSPID\" DeviceID \"Terminal\" ConType \"IP\" \"Com\" price \"output.txt\"  |  PosSend.exe serve [port]");
            return 1;
        }
        bool lan = args[3] == "1" || args[3] == "3";
        File.WriteAllText(args[7], "<response>" + (PcPosReader.Reachable(lan ? args[4] : null, args[5]) ? PcPosReader.Answer(args[6]) : PcPosReader.NoConnection) + "</response>");
        return 0;
    }

    private static void Serve(int port)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(delegate()
        {
            while (true)
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    byte[] buffer = new byte[1024];
                    string request = Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
                    Match amount = Regex.Match(request, "\"Amount\"\\s*:\\s*\"?([^,}\"]+)");
                    byte[] answer = Encoding.ASCII.GetBytes("{\"ResponseCode\":\"" + (PcPosReader.Approves(amount.Groups[1].Value.Trim()) ? "100" : "111") + "\"}");
                    stream.Write(answer, 0, answer.Length);
                }
        }) { IsBackground = true }.Start();

        string folder = Path.GetDirectoryName(typeof(PosSend).Assembly.Location);
        string draft = folder + "\\Draft\\";
        Directory.CreateDirectory(Path.GetDirectoryName(draft + "x"));
        Console.WriteLine("card reader on 127.0.0.1:" + port + ", Draft exchange at " + draft);
        while (true)
        {
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(draft + "x"), Path.GetFileName(draft + "SepOut-*.txt")))
            {
                string request = File.ReadAllText(file);
                string name = Path.GetFileName(file);
                Match lan = Regex.Match(request, "ConType=LAN&IP=([^&]*)");
                Match com = Regex.Match(request, "ConType=COM&PORT=([^&]*)");
                bool reachable = PcPosReader.Reachable(lan.Success ? lan.Groups[1].Value : null, com.Groups[1].Value);
                string price = Regex.Match(request, "Price=([^&]*)").Groups[1].Value;
                File.WriteAllText(Path.Combine(folder, name.Substring(name.IndexOf("SepOut-") + 7)), reachable ? "<response>" + PcPosReader.Answer(price) + "</response>" : PcPosReader.NoConnection);
                File.Delete(file);
            }
            Thread.Sleep(500);
        }
    }
}
