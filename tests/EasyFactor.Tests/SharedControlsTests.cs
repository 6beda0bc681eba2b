using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValdaLor;
using ValdaLor.Controls;
using Xunit;

namespace EasyFactor.Tests
{
    public class SharedControlsTests
    {
        private class Probe : NumericTextBox
        {
            public char Press(char c)
            {
                var e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return e.Handled ? '\0' : e.KeyChar;
            }
        }

        [Fact]
        public void ValidatorRefusesAnEmptyRequiredFieldWithItsMessage()
        {
            var code = new TextBox { Name = "codeBox" };
            var validator = new ValidatorExtender(new Container());
            validator.SetRequired(code, true);
            var raised = new List<Control>();
            validator.ValidatePro += (s, e) => raised.Add(e.Control);
            bool ok = true;
            List<string> shown = TestData.AnswerDialogs(() => ok = validator.Validate());
            Assert.False(ok);
            Assert.Equal(new[] { code }, raised);
            Assert.Contains("پر کردن این فیلد الزامی است.", Assert.Single(shown));
            code.Text = "12";
            Assert.True(validator.Validate());
        }

        [Fact]
        public void ValidatorShowsTheFormsOwnErrorAndSkipsDisabledFields()
        {
            var mobile = new TextBox { Name = "mobileBox", Text = "0912" };
            var quantity = new TextBox { Name = "quantityBox", Enabled = false };
            var validator = new ValidatorExtender(new Container());
            validator.SetRequired(quantity, true);
            validator.SetRequired(mobile, true);
            validator.ValidatePro += (s, e) =>
            {
                e.PerformDefault = false;
                if (e.Control.Text.Length != 11)
                {
                    e.ErrorString = "شماره همراه باید ۱۱ رقم باشد.";
                    e.ValidateOK = false;
                }
            };
            bool ok = true;
            List<string> shown = TestData.AnswerDialogs(() => ok = validator.Validate());
            Assert.False(ok);
            Assert.Contains("شماره همراه باید ۱۱ رقم باشد.", Assert.Single(shown));
        }

        [Fact]
        public void NumericTextBoxRefusesALetterAndWritesPersianDigitsAsLatin()
        {
            var box = new Probe();
            Assert.Equal('\0', box.Press('a'));
            Assert.Equal('7', box.Press('7'));
            Assert.Equal('7', box.Press('۷'));
            Assert.Equal('\b', box.Press('\b'));
        }

        [Fact]
        public void DatePickerShowsThePersianDateAndReadsItBack()
        {
            var picker = new ToolStripEasyDateTime();
            var nowruz = new DateTime(2024, 3, 20);
            picker.Value = nowruz;
            Assert.Equal("1403/01/01", picker.Text);
            picker.Text = "۱۴۰۳/۱۲/۳۰";
            Assert.Equal(new DateTime(2025, 3, 20), picker.Value);
            picker.UsePersianFormat = false;
            Assert.Equal("2025/03/20", picker.Text);
            Assert.Equal(new DateTime(2025, 3, 20), picker.Value);
        }

        [Fact]
        public void DatePickerHasNoValueForAnEmptyOrImpossibleDate()
        {
            var picker = new EasyDateTime { Text = "1402/12/30" };
            Assert.Null(picker.Value);
            picker.Text = "";
            Assert.Null(picker.Value);
        }

        [Fact]
        public void CompletionMatchesByTheChosenMethod()
        {
            var box = new EasyCompletionToolStripComboBox();
            Assert.True(box.FindMatch("علی رضایی", "رضا").Success);
            box.MatchingMethod = StringMatchingMethod.UseWildcards;
            Assert.True(box.FindMatch("علی رضایی", "عل*ایی").Success);
            box.MatchingMethod = StringMatchingMethod.UseRegexs;
            Assert.True(box.FindMatch("علی رضایی", "^علی").Success);
            Assert.False(box.FindMatch("علی رضایی", "^رضا").Success);
            Assert.True(box.FindMatch("کالا (عدد)", "(عدد").Success);
        }
    }
}
