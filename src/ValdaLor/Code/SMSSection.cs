namespace ValdaLor.Code
{
    /// <summary>The message of one SMS section (SMS.SMSSections): whether it is sent by itself, its text with @keyword@ places, and which keywords (indexes of SMS.SMSKeywords) it fills.</summary>
    public class SMSSection
    {
        public int ID;
        public bool AutoSend;
        public string Text = "";
        public int[] Keywords = new int[0];
        public SMSTypes Type;
    }
}
