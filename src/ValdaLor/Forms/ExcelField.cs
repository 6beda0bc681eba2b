using System;

namespace ValdaLor.Forms
{
    /// <summary>
    /// یک فیلد ورود از اکسل: نام ستون، اجازه خالی بودن، توضیح، تبدیل متن خانه به مقدار، نوع و مقدار پیش فرض خانه خالی
    /// </summary>
    public class ExcelField
    {
        public string Name;
        public bool AllowEmpty;
        public string Description;
        public Func<string, object> Converter;
        public ExcelDataType DataType;
        public object DefaultValue;

        public ExcelField(string name, bool allowEmpty, string description, Func<string, object> converter, ExcelDataType dataType, object defaultValue)
        {
            Name = name;
            AllowEmpty = allowEmpty;
            Description = description;
            Converter = converter;
            DataType = dataType;
            DefaultValue = defaultValue;
        }
    }
}
