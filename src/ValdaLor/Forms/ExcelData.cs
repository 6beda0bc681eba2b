using System;
using System.Collections.Generic;

namespace ValdaLor.Forms
{
    /// <summary>
    /// ورود از اکسل: سطرهای فایل نمونه (سرستون ها و یک سطر مثال)، فیلدها و تابعی که سطرها را ثبت می کند
    /// (دومین ورودی آن: به روز رسانی موارد موجود)
    /// </summary>
    public class ExcelData
    {
        public string[,] Template;
        public List<ExcelField> Fields = new List<ExcelField>();
        public Func<List<ExcelRow>, bool, bool> AddToDB;

        public ExcelData(string[,] template, Func<List<ExcelRow>, bool, bool> addToDB)
        {
            Template = template;
            AddToDB = addToDB;
        }
    }
}
