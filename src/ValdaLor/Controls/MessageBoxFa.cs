using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// پیغام فارسی راست به چپ
    /// </summary>
    public class MessageBoxFa : Form
    {
        private MBFDialogResult result;

        private int buttonCount;

        private MessageBoxFa(string text, string caption, MessageBoxFaButtons buttons, MessageBoxFaIcon icon)
        {
            Text = caption;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            PictureBox picture = new PictureBox();
            picture.Image = GetIcon(icon).ToBitmap();
            picture.SizeMode = PictureBoxSizeMode.CenterImage;
            picture.Location = new Point(16, 16);
            picture.Size = new Size(32, 32);
            Controls.Add(picture);

            Size textSize = TextRenderer.MeasureText(text, Font, new Size(360, 0), TextFormatFlags.WordBreak);
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(60, 16);
            label.Size = new Size(textSize.Width + 8, Math.Max(textSize.Height, 32));
            Controls.Add(label);

            if (buttons == MessageBoxFaButtons.YesNo)
            {
                result = MBFDialogResult.No;
                Button yes = AddButton("بله", MBFDialogResult.Yes);
                Button no = AddButton("خیر", MBFDialogResult.No);
                AcceptButton = yes;
                CancelButton = no;
            }
            else
            {
                result = MBFDialogResult.OK;
                Button ok = AddButton("تأیید", MBFDialogResult.OK);
                AcceptButton = ok;
                CancelButton = ok;
            }

            int buttonsWidth = buttonCount * 88 - 8;
            int width = Math.Max(label.Right + 16, buttonsWidth + 32);
            int top = label.Bottom + 16;
            int left = (width - buttonsWidth) / 2;
            foreach (Control control in Controls)
            {
                if (control is Button)
                {
                    control.Location = new Point(left, top);
                    left += 88;
                }
            }
            ClientSize = new Size(width, top + 28 + 12);
        }

        private Button AddButton(string text, MBFDialogResult value)
        {
            Button button = new Button();
            button.Text = text;
            button.Size = new Size(80, 28);
            button.Click += delegate
            {
                result = value;
                Close();
            };
            Controls.Add(button);
            buttonCount++;
            return button;
        }

        private static Icon GetIcon(MessageBoxFaIcon icon)
        {
            switch (icon)
            {
                case MessageBoxFaIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxFaIcon.Question:
                    return SystemIcons.Question;
                default:
                    return SystemIcons.Information;
            }
        }

        public static MBFDialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        public static MBFDialogResult Show(string text, string caption, MessageBoxFaButtons buttons, MessageBoxFaIcon icon)
        {
            using (MessageBoxFa box = new MessageBoxFa(text, caption, buttons, icon))
            {
                box.ShowDialog();
                return box.result;
            }
        }
    }
}
