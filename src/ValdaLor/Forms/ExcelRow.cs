using System.Collections.Generic;

namespace ValdaLor.Forms
{
    /// <summary>یک سطر خوانده شده از اکسل: مقدار هر فیلد به ترتیب فیلدها، درستی آن و نتیجه ثبت</summary>
    public class ExcelRow
    {
        public int Row;
        public List<object> Values = new List<object>();
        public bool IsValid = true;
        public AddDBResult AddResult;
        public string Desc = "";
    }
}
