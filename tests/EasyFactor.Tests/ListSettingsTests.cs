using System.Collections.Generic;
using DataAccess;
using FieldMapping;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyFactor.Tests
{
    public class ListSettingsTests
    {
        public ListSettingsTests()
        {
            Assert.NotNull(TestData.Folder);
        }

        [Fact]
        public void CustomSortIsSavedAndReadBack()
        {
            Assert.Null(CustomSort.Get("فرم آزمایشی"));
            var sort = new CustomSort(0, "فرم آزمایشی") { Level1Name = "نام", Level1Asc = false, Level2Name = "کد فرد", Level2Asc = true };
            int id = CustomSort.Insert(sort);
            CustomSort read = CustomSort.Get("فرم آزمایشی");
            Assert.Equal(id, read.ID);
            Assert.Equal("نام", read.Level1Name);
            Assert.False(read.Level1Asc);
            Assert.Equal("کد فرد", read.Level2Name);
            Assert.True(read.UseCustomShow);
            read.Level1Asc = true;
            read.Level2Name = "شماره ملی";
            CustomSort.Update(read);
            read = CustomSort.Get("فرم آزمایشی");
            Assert.True(read.Level1Asc);
            Assert.Equal("شماره ملی", read.Level2Name);
        }

        [Fact]
        public void HiddenColumnsAreReplacedAsAGroupAndReadInsideAnOpenConnection()
        {
            CustomShow.InsertGroup("فهرست آزمایشی", new List<CustomShow> { new CustomShow { ColumnNameFa = "نام پدر" }, new CustomShow { ColumnNameFa = "بانک" } });
            CustomShow.InsertGroup("فهرست آزمایشی", new List<CustomShow> { new CustomShow { ColumnNameFa = "آدرس" } });
            Utils.OpenConnection();
            List<CustomShow> hidden = CustomShow.GetList("فهرست آزمایشی");
            Assert.Equal(System.Data.ConnectionState.Open, DatabaseHelper.MainConnection.State);
            DatabaseHelper.MainConnection.Close();
            CustomShow only = Assert.Single(hidden);
            Assert.Equal("آدرس", only.ColumnNameFa);
            Assert.False(only.FieldShow);
        }

        [Fact]
        public void PersonsDefaultSortMapsToColumnsThePersonsTableHas()
        {
            CustomSort sort = CustomSort.Get("اشخاص");
            string order = " ORDER BY " + ColumnFieldMapper.ToFieldName(sort.Level1Name) + ", " + ColumnFieldMapper.ToFieldName(sort.Level2Name);
            Assert.Equal(" ORDER BY py_code, py_family", order);
            Utils.OpenConnection();
            DatabaseHelper.ExecuteScalarQuery("SELECT py_id FROM tblPersons" + order);
            DatabaseHelper.MainConnection.Close();
            Assert.Equal("", ColumnFieldMapper.ToFieldName("ستون ناشناخته"));
        }
    }
}
