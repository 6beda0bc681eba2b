using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// جعبه متن عدد: فقط رقم می پذیرد و رقم فارسی را لاتین می نویسد
    /// </summary>
    public class NumericTextBox : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar >= '۰' && e.KeyChar <= '۹')
                e.KeyChar = (char)('0' + (e.KeyChar - '۰'));
            if (!char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9'))
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
