namespace ValdaLor.Classes
{
    /// <summary>The signature boxes and the note printed under one kind of invoice.</summary>
    public class SignDesc
    {
        public bool SignEnable;
        public int SignCount;
        public string Sign1;
        public string Sign2;
        public string Sign3;
        public string Sign4;
        public bool SignDigitalEnable;
        public bool DescEnable;
        public string Desc;
    }
}
