/*
 * SubjectItem is a DBField holding a subject code and name, plus five extra text slots, and shows
 * its name as text.
 */
using System;

namespace Subjects
{
    class SubjectItem : ValdaLor.Code.DBField
    {
        /// <summary>
        /// The extra slots start as empty strings rather than null.
        /// </summary>
        public string Extra1 = "";
        public string Extra2 = "";
        public string Extra3 = "";
        public string Extra4 = "";
        public string Extra5 = "";

        public SubjectItem()
        {
        }
        public SubjectItem(Int32 SubCodeA, String SubNameA)
        {
            this.SubID = SubCodeA;
            this.SubName = SubNameA;
        }
        public override string ToString()
        {
            return this.SubName;
        }

    }
}
