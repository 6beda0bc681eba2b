// Stand-in for the machine-registration web services (SOAP "web references" of the published build) that
// SystemHash reports a machine's hardware codes to. The registration server is the seller's; here both services
// are reached through Url, a setting that points at this machine, and the stand-in always refuses: AddSystem
// answers false whatever it is sent.
namespace EasyWS.ir.valdalor.product_system
{
    public class SystemWebService
    {
        /// <summary>The operator this program registers machines as.</summary>
        public static int OperatorId = 1;

        public string Url = "http://127.0.0.1:8733/SystemWebService.asmx";

        public bool AddSystem(int operatorId, string cpu, string machineCode, string hash)
        {
            return false;
        }
    }
}

namespace EasyWS.ir.valdalors_system
{
    public class SystemWebService
    {
        public string Url = "http://127.0.0.1:8733/SystemWebService.asmx";

        public bool AddSystem(int operatorId, string cpu, string machineCode, string hash)
        {
            return false;
        }
    }
}
