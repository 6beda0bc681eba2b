namespace ValdaLor.Code
{
    /// <summary>A message for SMSSendingForm: its recipient (the mobile number; the name when the person has none, and then no text), the person's code, and its text.</summary>
    public class SMSMessage
    {
        public string To;
        public string Code;
        public string Text;

        public SMSMessage(string to, string code, string text)
        {
            To = to;
            Code = code;
            Text = text;
        }
    }
}
