namespace ValdaLor.Code
{
    /// <summary>A web SMS panel: how a message is sent (SendPattern, a format of tel, to, text, user, password, key) and how its answer is read (ResultFunction, C# source of class SMS with GetResult).</summary>
    public class SMSPanel
    {
        public int ID;
        public string Provider;
        public string RegisterLink;
        public string LogoLink;
        public string Separator;
        public int Type;
        public string SendPattern;
        public string ResultFunction;
    }
}
