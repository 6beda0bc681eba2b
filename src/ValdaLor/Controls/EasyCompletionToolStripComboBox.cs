using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// فهرست کشویی نوار ابزار که با نوشتن کاربر، گزینه های دارای آن نوشته را زیر خود نشان می دهد؛
    /// با کلیک یا Enter گزینه برگزیده می شود (Items و SelectedIndex دست نمی خورند)
    /// </summary>
    public class EasyCompletionToolStripComboBox : ToolStripComboBox
    {
        private readonly ListBox matchList = new ListBox();

        private bool highlightMatches;

        public StringMatchingMethod MatchingMethod { get; set; }

        public EasyCompletionToolStripComboBox()
        {
            matchList.IntegralHeight = false;
            matchList.Visible = false;
            matchList.DrawItem += DrawMatch;
            matchList.MouseClick += (s, e) => ChooseMatch();
            matchList.Leave += (s, e) => matchList.Visible = false;
            ComboBox.TextUpdate += (s, e) => ShowMatches();
            ComboBox.KeyDown += OnComboKeyDown;
            ComboBox.Leave += (s, e) => ComboBox.BeginInvoke((Action)delegate
            {
                if (!matchList.Focused)
                    matchList.Visible = false;
            });
            HighlightMatches = true;
        }

        /// <summary>
        /// بخش یافته شده در هر گزینه رنگی نشان داده شود
        /// </summary>
        public bool HighlightMatches
        {
            get { return highlightMatches; }
            set
            {
                highlightMatches = value;
                matchList.DrawMode = value ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
            }
        }

        /// <summary>
        /// جای نوشته در متن گزینه، به شیوه MatchingMethod
        /// </summary>
        internal Match FindMatch(string itemText, string typed)
        {
            string pattern = Regex.Escape(typed);
            if (MatchingMethod == StringMatchingMethod.UseWildcards)
                pattern = pattern.Replace(@"\*", ".*").Replace(@"\?", ".");
            else if (MatchingMethod == StringMatchingMethod.UseRegexs)
            {
                try
                {
                    return Regex.Match(itemText, typed, RegexOptions.IgnoreCase);
                }
                catch (ArgumentException)
                {
                }
            }
            return Regex.Match(itemText, pattern, RegexOptions.IgnoreCase);
        }

        private void ShowMatches()
        {
            string typed = Text;
            matchList.BeginUpdate();
            matchList.Items.Clear();
            if (typed != "")
                foreach (object item in Items)
                    if (FindMatch(ComboBox.GetItemText(item), typed).Success)
                        matchList.Items.Add(item);
            matchList.EndUpdate();
            Form form = ComboBox.FindForm();
            if (matchList.Items.Count == 0 || form == null)
            {
                matchList.Visible = false;
                return;
            }
            if (matchList.Parent != form)
                form.Controls.Add(matchList);
            matchList.RightToLeft = ComboBox.RightToLeft;
            matchList.Font = ComboBox.Font;
            matchList.ItemHeight = ComboBox.Font.Height + 2;
            Point location = form.PointToClient(ComboBox.PointToScreen(new Point(0, ComboBox.Height)));
            int width = Math.Max(ComboBox.Width, DropDownWidth);
            if (ComboBox.RightToLeft == RightToLeft.Yes)
                location.X += ComboBox.Width - width;
            matchList.Bounds = new Rectangle(location, new Size(width, Math.Min(DropDownHeight, matchList.ItemHeight * matchList.Items.Count + 4)));
            matchList.SelectedIndex = 0;
            matchList.Visible = true;
            matchList.BringToFront();
        }

        private void OnComboKeyDown(object sender, KeyEventArgs e)
        {
            if (!matchList.Visible)
                return;
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                matchList.SelectedIndex = Math.Max(0, Math.Min(matchList.Items.Count - 1, matchList.SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1)));
            else if (e.KeyCode == Keys.Enter)
                ChooseMatch();
            else if (e.KeyCode == Keys.Escape)
                matchList.Visible = false;
            else
                return;
            e.Handled = true;
        }

        private void ChooseMatch()
        {
            object item = matchList.SelectedItem;
            matchList.Visible = false;
            ComboBox.Focus();
            if (item != null)
                SelectedItem = item;
        }

        private void DrawMatch(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            e.DrawBackground();
            string text = matchList.GetItemText(matchList.Items[e.Index]);
            var format = new StringFormat();
            if (matchList.RightToLeft == RightToLeft.Yes)
                format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            Match match = FindMatch(text, Text);
            if (match.Success && match.Length > 0)
            {
                format.SetMeasurableCharacterRanges(new[] { new CharacterRange(match.Index, match.Length) });
                e.Graphics.FillRegion(Brushes.Gold, e.Graphics.MeasureCharacterRanges(text, e.Font, e.Bounds, format)[0]);
            }
            using (var brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(text, e.Font, brush, e.Bounds, format);
        }
    }
}
