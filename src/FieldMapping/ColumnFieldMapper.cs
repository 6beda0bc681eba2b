using System.Collections.Generic;

namespace FieldMapping
{
    /// <summary>
    /// سرستون فهرست اشخاص به نام ستون جدول tblPersons (نمایش و ترتیب PersonListForm)
    /// </summary>
    public static class ColumnFieldMapper
    {
        private static readonly Dictionary<string, string> Fields = new Dictionary<string, string>
        {
            { "#", "py_id" },
            { "کد فرد", "py_code" },
            { "کد اشتراک", "py_code" },
            { "نام", "py_name" },
            { "نام خانوادگی", "py_family" },
            { "نام پدر", "py_father" },
            { "شماره ملی", "py_nationalcode" },
            { "تاریخ تولد", "py_birthdate" },
            { "شماره شناسنامه", "py_shsh" },
            { "محل صدور", "py_printplace" },
            { "شماره جواز", "py_license" },
            { "شماره همراه", "py_mobile" },
            { "نام خانواده", "py_familyname" },
            { "کد خانواده", "py_familycode" },
            { "تاریخ صدور", "py_printdt" },
            { "شماره حساب", "py_accountno" },
            { "شماره همراه خانواده", "py_familymobile" },
            { "شماره تماس خانواده", "py_tel" },
            { "تاریخ انقضاء", "py_certexpire" },
            { "عنوان پست", "py_post" },
            { "عنوان بند", "py_band" },
            { "عنوان اداره", "py_office" },
            { "شماره همکاری", "py_coopno" },
            { "نام مدیر خانواده", "py_headname" },
            { "سمت مدیر خانواده", "py_headpost" },
            { "نام جایگزین مدیر خانواده", "py_altname" },
            { "سمت جایگزین مدیر خانواده", "py_altpost" },
            { "نام جانشین مدیر خانواده", "py_subname" },
            { "سمت جانشین مدیر خانواده", "py_subpost" },
            { "مبلغ بستانکاری اسمی", "py_creditnominal" },
            { "مبلغ بستانکاری جبران شده", "py_creditpaid" },
            { "مبلغ بستانکاری موجودی", "py_creditbalance" },
            { "شماره نفرات خانواده", "py_familycount" },
            { "بانک", "py_bank" },
            { "ش حساب", "py_bankaccount" },
            { "آدرس", "py_address" },
            { "توضیحات مالی", "py_financedesc" },
            { "بدهی های وام", "py_loandebt" },
            { "درصد سهم", "py_sharepercent" },
            { "کارمزد", "py_fee" },
            { "تعداد اقساط", "py_installments" },
            { "مبلغ موجودی خانوداه", "py_familybalance" },
            { "سقف اعتبار", "py_creditlimit" },
            { "سقف اعتبار خانواده", "py_familycreditlimit" },
            { "امتیاز مدار", "py_score1" },
            { "امتیاز اعتبار", "py_score2" },
            { "امتیاز ماندگاری", "py_score3" },
            { "امتیاز اعتماد", "py_score4" },
            { "امتیاز خانواده", "py_score5" },
            { "امتیاز مالی", "py_score6" },
            { "نام حساب", "py_accountname" },
            { "جزئیات حساب", "py_accountdetail" },
        };

        /// <summary>
        /// نام ستون؛ رشته خالی برای سرستون ناشناخته
        /// </summary>
        public static string ToFieldName(string header)
        {
            string field;
            return Fields.TryGetValue(header, out field) ? field : "";
        }
    }
}
