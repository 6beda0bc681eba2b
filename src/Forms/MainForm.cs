/*
 * Main MDI container window whose handlers open report, list, settings and tool windows, either as
 * MDI children (MdiParent set to this form, then Show) or as modal dialogs through ShowDialog.
 * Many list handlers first call ActivateChildIfOpen with a key string from
 * StringResources.StringDecoder.Get2 and build a new child only when it returns true.
 * Administrative handlers let only the user whose ID is 1 continue. Closing the form runs the
 * local and the web auto backup and can be cancelled. The menu strip layout and the tab strip
 * visibility are adjusted from the item widths and the remaining tab count.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ActivationUI;
using EasyFactor.About;
using EasyFactor.Backup;
using EasyFactor.Factor;
using EasyFactor.Framework;
using EasyFactor.Products;
using EasyFactor.Properties;
using EasyFactor.Report;
using EasyFactor.Setting;
using EasyFactor.Tools;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.EasyLock;
using ValdaLor.MdiTabStrip;

namespace EasyFactor
{
    public partial class MainForm : LocalForm
    {
        #region Evevnts

        #region On Events

        /// <summary>
        /// Decides whether the main form may close; nothing is checked when Utils.AutoExit is set
        /// or the database helper reports server mode. Otherwise the local backup runs first, and a
        /// false result leads to a yes/no question where No cancels. The web backup runs afterwards
        /// even when the close is already cancelled, and nothing here sets e.Cancel back to false.
        /// </summary>
        private void OnFormClosingConfirm(object c, FormClosingEventArgs e)
        {
            if (Utils.AutoExit) return;
            if (DataAccess.DatabaseHelper.IsServerMode) return;
            // Example: RunAutoBackup returns false and the user answers No, then RunWebAutoBackup
            // returns true; e.Cancel stays true, so the form remains open although the second
            // backup succeeded.
            if (!DataAccess.DatabaseHelper.RunAutoBackup())
                if (MessageBoxFa.Show(StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1926869930), StringResources.StringDecoder.Get2(-215354698 ^ -215353306),
                    MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.No)
                    e.Cancel = true;

            // A No here cancels the close by itself, even when the local backup succeeded.
            if (!DataAccess.DatabaseHelper.RunWebAutoBackup())
                if (MessageBoxFa.Show(StringResources.StringDecoder.Get2(-1016654968 + 150238231 ^ -866178623), StringResources.StringDecoder.Get2(-(-1221883274) ^ 1221885722),
                    MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.No)
                    e.Cancel = true;
        }
        #endregion
        #region Menu And Toolbar Events

        /// <summary>
        /// The activation dialog gets ActivationType.Extension, the startup license and the local
        /// connection; control returns here only after it is closed.
        /// </summary>
        private void ShowActivationDialog(object c, System.EventArgs e)
        {
            ActivationForm actForm = new ActivationForm(ActivationType.Extension, Launcher.Startup.License, DataAccess.DatabaseHelper.LocalConnection);
            actForm.ShowDialog();
        }

        /// <summary>
        /// A false result from ActivateChildIfOpen ends the handler, and only a true result goes on
        /// to build a new ReminderListForm as an MDI child; the list handlers below repeat this
        /// guard with their own keys.
        /// </summary>
        private void OpenReminderList(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(-1105873325 ^ -1105980733))) return;

            ReminderListForm oRemindLisForm = new ReminderListForm();
            oRemindLisForm.MdiParent = this;
            oRemindLisForm.Show();
        }

        /// <summary>
        /// The six report handlers that follow share AllFactorReportForm and differ only in the
        /// DocTypes value passed; none of them checks for an open instance, so each click adds
        /// another child window.
        /// </summary>
        private void OpenBackFactorReport(object c, System.EventArgs e)
        {
            AllFactorReportForm oAllFactorReportForm = new AllFactorReportForm(DocTypes.BackFactor);
            oAllFactorReportForm.MdiParent = this;
            oAllFactorReportForm.Show();
        }

        private void OpenBuyFactorReport(object c, System.EventArgs e)
        {
            AllFactorReportForm oAllFactorReportForm = new AllFactorReportForm(DocTypes.BuyFactor);
            oAllFactorReportForm.MdiParent = this;
            oAllFactorReportForm.Show();
        }

        private void OpenReturnFactorReport(object c, System.EventArgs e)
        {
            AllFactorReportForm oAllFactorReportForm = new AllFactorReportForm(DocTypes.ReturnFactor);
            oAllFactorReportForm.MdiParent = this;
            oAllFactorReportForm.Show();
        }

        private void OpenSellFactorReport(object c, System.EventArgs e)
        {
            AllFactorReportForm oAllFactorReportForm = new AllFactorReportForm(DocTypes.SellFactor);
            oAllFactorReportForm.MdiParent = this;
            oAllFactorReportForm.Show();
        }

        private void OpenPreSellFactorReport(object c, System.EventArgs e)
        {
            AllFactorReportForm oAllFactorReportForm = new AllFactorReportForm(DocTypes.PreSellFactor);
            oAllFactorReportForm.MdiParent = this;
            oAllFactorReportForm.Show();
        }

        private void OpenFactorReport(object c, System.EventArgs e)
        {
            AllFactorReportForm oAllFactorReportForm = new AllFactorReportForm(DocTypes.Factor);
            oAllFactorReportForm.MdiParent = this;
            oAllFactorReportForm.Show();
        }

        /// <summary>
        /// Shown modally, so the main form stays blocked until AutoBackupForm is closed; the
        /// instance isn't kept afterwards.
        /// </summary>
        private void ShowAutoBackupDialog(object c, System.EventArgs e)
        {
            AutoBackupForm actForm = new AutoBackupForm();
            actForm.ShowDialog();
        }

        /// <summary>
        /// FactorListForm is created by four handlers that differ only in their guard key and the
        /// DocTypes value handed to its constructor.
        /// </summary>
        private void OpenBackFactorList(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(~-1354994359 ^ 1354861840))) return;

            FactorListForm oFactorListForm = new FactorListForm(DocTypes.BackFactor);
            oFactorListForm.MdiParent = this;
            oFactorListForm.Show();
        }

        private void OpenSellFactorList(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(-1423258344 << 6 ^ -894346940))) return;

            FactorListForm oFactorListForm = new FactorListForm(DocTypes.SellFactor);
            oFactorListForm.MdiParent = this;
            oFactorListForm.Show();
        }

        private void OpenPreSellFactorList(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(-1550428689 << 3 ^ 481341600))) return;

            FactorListForm oFactorListForm = new FactorListForm(DocTypes.PreSellFactor);
            oFactorListForm.MdiParent = this;
            oFactorListForm.Show();
        }

        private void OpenReturnFactorList(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(-303464120 ^ -303325636))) return;

            FactorListForm oFactorListForm = new FactorListForm(DocTypes.ReturnFactor);
            oFactorListForm.MdiParent = this;
            oFactorListForm.Show();
        }

        private void OpenCommentList(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1110135196))) return;

            CommentListForm oCommentListForm = new CommentListForm();
            oCommentListForm.MdiParent = this;
            oCommentListForm.Show();
        }

        /// <summary>
        /// Modal, like the other backup dialog, and not guarded by ActivateChildIfOpen.
        /// </summary>
        private void ShowWebBackup(object c, System.EventArgs e)
        {
            WebBackupForm actForm = new WebBackupForm();
            actForm.ShowDialog();
        }

        /// <summary>
        /// Only the user with ID 1 reaches DatabaseOptimiseForm; any other user gets an information
        /// message and the handler returns before a form is created. The same check guards reset,
        /// new year, backup report and user log report.
        /// </summary>
        private void ShowDatabaseOptimise(object c, System.EventArgs e)
        {
            if (User.CurrentUser.ID != 1)
            {
                MessageBoxFa.Show(StringResources.StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1646878333), StringResources.StringDecoder.Get2(1035180567 ^ 1035178119),
                        MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            DatabaseOptimiseForm actForm = new DatabaseOptimiseForm();
            actForm.ShowDialog();
        }

        /// <summary>
        /// Same ID check as database optimise; an instance of DatabaseResetForm is created only
        /// after it passes.
        /// </summary>
        private void ShowDatabaseReset(object c, System.EventArgs e)
        {
            if (User.CurrentUser.ID != 1)
            {
                MessageBoxFa.Show(StringResources.StringDecoder.Get2(961487082 ^ 961252508), StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586281375),
                        MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            DatabaseResetForm actForm = new DatabaseResetForm();
            actForm.ShowDialog();
        }

        /// <summary>
        /// Opened without an open-instance check, so repeated clicks stack several report windows.
        /// </summary>
        private void OpenGardeshReport(object c, System.EventArgs e)
        {
            GardeshReportForm oGardeshReportForm = new GardeshReportForm(0);
            oGardeshReportForm.MdiParent = this;
            oGardeshReportForm.Show();
        }

        /// <summary>
        /// UpdateForm is built and shown modally in one expression; no reference is kept once it
        /// closes.
        /// </summary>
        private void ShowUpdateDialog(object c, System.EventArgs e)
        {
            new UpdateForm(false).ShowDialog();
        }

        private void HandleFormClosed(object c, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Ctrl+W closes the active MDI child; the null check makes the shortcut do nothing when no
        /// child is open, and every other key combination passes through untouched.
        /// </summary>
        private void OnCloseActiveChildKey(object c, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.W && (ActiveMdiChild != null))
                ActiveMdiChild.Close();
        }

        /// <summary>
        /// Chooses the menu strip layout from the summed widths of its items. Example: items of 300
        /// and 400 pixels give 700; in a 650-pixel client area that picks Flow, in an 800-pixel
        /// area StackWithOverflow.
        /// </summary>
        private void RearrangeMenuItems(object c, System.EventArgs e)
        {
            int iTotalWidth = 0;
            foreach (ToolStripItem oItem in menuStrip1.Items)
            {
                iTotalWidth += oItem.Width;
            }

            // The old style must be read first, because each branch of the conditional below
            // already assigns menuStrip1.LayoutStyle while it picks the value.
            ToolStripLayoutStyle oOldStyle = menuStrip1.LayoutStyle;
            ToolStripLayoutStyle oStyle = iTotalWidth >= this.ClientSize.Width ?
                menuStrip1.LayoutStyle = ToolStripLayoutStyle.Flow :
                menuStrip1.LayoutStyle = ToolStripLayoutStyle.StackWithOverflow;

            // Only on a real change of style is the last item moved one slot earlier; with five
            // items, index 4 is removed and reinserted at index 3, swapping the last two.
            if (oOldStyle != oStyle)
            {
                menuStrip1.LayoutStyle = oStyle;
                int iLastIndex = menuStrip1.Items.Count - 1;
                ToolStripItem oLastItem = menuStrip1.Items[iLastIndex];
                menuStrip1.Items.RemoveAt(iLastIndex);
                menuStrip1.Items.Insert(iLastIndex - 1, oLastItem);
            }

            // The four items are always removed and appended again, so each appears once at the
            // end however often this runs.
            menuStrip1.Items.Remove(serverMenuItem);
            menuStrip1.Items.Remove(stockReportMenuItem);
            menuStrip1.Items.Remove(helpMenuItem2);
            menuStrip1.Items.Remove(toolsAdminMenuItem);
            // The two branches append the same four items in opposite order, so their sequence
            // flips between Flow and stacked layout.
            if (menuStrip1.LayoutStyle == ToolStripLayoutStyle.Flow)
            {
                menuStrip1.Items.Add(toolsAdminMenuItem);
                menuStrip1.Items.Add(helpMenuItem2);
                menuStrip1.Items.Add(stockReportMenuItem);
                menuStrip1.Items.Add(serverMenuItem);
            }
            else
            {
                menuStrip1.Items.Add(serverMenuItem);
                menuStrip1.Items.Add(stockReportMenuItem);
                menuStrip1.Items.Add(helpMenuItem2);
                menuStrip1.Items.Add(toolsAdminMenuItem);
            }
        }

        private void OpenFullReport(object c, System.EventArgs e)
        {
            FullReportForm oFullReportForm = new FullReportForm();
            oFullReportForm.MdiParent = this;
            oFullReportForm.Show();
        }

        /// <summary>
        /// Guarded like the list handlers, so only a true result from ActivateChildIfOpen creates
        /// GameToolsForm.
        /// </summary>
        private void OpenGameTools(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(-303464120 ^ -303490808))) return;

            GameToolsForm oGameTools = new GameToolsForm();
            oGameTools.MdiParent = this;
            oGameTools.Show();
        }

        /// <summary>
        /// The SMS group send window is modal and unguarded; each click builds a fresh instance.
        /// </summary>
        private void OpenSmsGroupSend(object c, System.EventArgs e)
        {
            SMSGroupSendForm smForm = new SMSGroupSendForm();
            smForm.ShowDialog();
        }

        private void OpenPersonGroupList(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(-213156707 ^ -213197779))) return;

            PersonGroupListForm pgList = new PersonGroupListForm();
            pgList.MdiParent = this;
            pgList.Show();
        }

        private void OpenHistory(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(unchecked(-(575268988)) ^ -575489090))) return;

            HistoryForm hissForm = new HistoryForm();
            hissForm.MdiParent = this;
            hissForm.Show();
        }

        private void OpenServiceList(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(-939854242 ^ -939829452))) return;

            ServiceListForm oServiceListForm = new ServiceListForm();
            oServiceListForm.MdiParent = this;
            oServiceListForm.Show();
        }

        /// <summary>
        /// MainSettingsForm is also opened by OpenAdditionalSettings and OpenMainSettings with
        /// other constructor arguments (7 and 0); each handler checks its own key before creating a
        /// new child.
        /// </summary>
        private void OpenExtraSettings(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(-832897196 >> 5 ^ -26052056))) return;
            MainSettingsForm oSettingForm = new MainSettingsForm(8);
            oSettingForm.MdiParent = this;
            oSettingForm.Show();
        }

        private void OpenAdditionalSettings(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(304955306 ^ 304976504))) return;
            MainSettingsForm oSettingForm = new MainSettingsForm(7);
            oSettingForm.MdiParent = this;
            oSettingForm.Show();
        }

        /// <summary>
        /// Same ID check as the other administrative handlers; the message title reuses the key
        /// expression of the first closing question.
        /// </summary>
        private void ShowNewYear(object c, System.EventArgs e)
        {
            if (User.CurrentUser.ID != 1)
            {
                MessageBoxFa.Show(StringResources.StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519694408), StringResources.StringDecoder.Get2(-215354698 ^ -215353306),
                        MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            NewYearForm actForm = new NewYearForm();
            actForm.ShowDialog();
        }

        private void OpenPersonReport(object c, System.EventArgs e)
        {
            PersonReportForm oPersonReportForm = new PersonReportForm();
            oPersonReportForm.MdiParent = this;
            oPersonReportForm.Show();
        }

        private void ShowPosPrice(object c, System.EventArgs e)
        {
            new PosPriceForm().ShowDialog();
        }

        private void OpenMainTools(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(unchecked(1185710594 + -81407503) ^ 1104346259))) return;

            MainToolsForm oMainToolsForm = new MainToolsForm();
            oMainToolsForm.MdiParent = this;
            oMainToolsForm.Show();
        }

        /// <summary>
        /// PrintSettingForm is reachable two ways: modally here, and as a non-modal MDI child from
        /// OpenPrintSettings, which has no open-instance check.
        /// </summary>
        private void ShowPrintSettings(object c, System.EventArgs e)
        {
            PrintSettingForm setForm = new PrintSettingForm();
            setForm.ShowDialog();
        }

        private void OpenPrintSettings(object c, System.EventArgs e)
        {
            PrintSettingForm setForm = new PrintSettingForm();
            setForm.MdiParent = this;
            setForm.Show();
        }

        private void OpenProductReport(object c, System.EventArgs e)
        {
            ProductReportForm oProductReportForm = new ProductReportForm();
            oProductReportForm.MdiParent = this;
            oProductReportForm.Show();
        }

        private void OpenProductPriceReport(object c, System.EventArgs e)
        {
            ProductPriceReportForm oProductPriceReportForm = new ProductPriceReportForm();
            oProductPriceReportForm.MdiParent = this;
            oProductPriceReportForm.Show();
        }

        private void OpenKardeksReport(object c, System.EventArgs e)
        {
            KardeksReportForm oKardeksReportForm = new KardeksReportForm();
            oKardeksReportForm.MdiParent = this;
            oKardeksReportForm.Show();
        }

        /// <summary>
        /// Unlike the other guarded handlers, the new form is shown modally and never given an MDI
        /// parent, though it still passes ActivateChildIfOpen first.
        /// </summary>
        private void ShowProfile(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(1813535847 ^ 1813835947))) return;

            ProfileForm oProfileForm = new ProfileForm();
            oProfileForm.ShowDialog();
        }

        /// <summary>
        /// PdfForm receives two strings from StringResources.StringDecoder.Get2; OpenSecondaryPdf
        /// builds it the same way with different keys.
        /// </summary>
        private void OpenPrimaryPdf(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233204363))) return;

            PdfForm oPdfForm = new PdfForm(StringResources.StringDecoder.Get2(-988135319 ^ -987829349), StringResources.StringDecoder.Get2(-778106205 ^ -778329745));
            oPdfForm.MdiParent = this;
            oPdfForm.Show();
        }

        private void OpenSecondaryPdf(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(-1400541911 ^ -1400782545))) return;

            PdfForm oPdfForm = new PdfForm(StringResources.StringDecoder.Get2(333886091 ^ 333586083), StringResources.StringDecoder.Get2(564380650 ^ 564621292));
            oPdfForm.MdiParent = this;
            oPdfForm.Show();
        }

        /// <summary>
        /// Any exception from Process.Start is swallowed by the empty catch, so a launch failure
        /// ends silently with no message; OpenWebLink and OpenWebsite behave the same way.
        /// </summary>
        private void OpenSupportPage(object c, System.EventArgs e)
        {
            try
            {
                Process.Start(StringResources.StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497602515));
            }
            catch
            {
            }
        }

        private void OpenWebLink(object c, System.EventArgs e)
        {
            try
            {
                Process.Start(StringResources.StringDecoder.Get2(unchecked(-(-18371208)) ^ 18414890));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toggles the toolbar and keeps serverMenuItem's arrow in step: down while the toolbar is
        /// hidden, up while it is shown.
        /// </summary>
        private void ToggleToolStrip(object c, System.EventArgs e)
        {
            if (mainToolbar.Visible)
            {
                mainToolbar.Visible = false;
                serverMenuItem.Image = Resources.down_1_16;
            }
            else
            {
                mainToolbar.Visible = true;
                serverMenuItem.Image = Resources.up_1_16;
            }
        }

        /// <summary>
        /// The clock uses the opposite arrows from the toolbar toggle: up while the clock is
        /// hidden, down while it is shown.
        /// </summary>
        private void ToggleClock(object c, System.EventArgs e)
        {
            if (analogClock.Visible)
            {
                analogClock.Visible = false;
                clockToggleLabel.Image = Resources.up_1_16;
            }
            else
            {
                analogClock.Visible = true;
                clockToggleLabel.Image = Resources.down_1_16;
            }
        }

        private void OpenProfitFactorReport(object c, System.EventArgs e)
        {
            ProfitFactorReportForm oProfitFactorReportForm = new ProfitFactorReportForm(0);
            oProfitFactorReportForm.MdiParent = this;
            oProfitFactorReportForm.Show();
        }

        /// <summary>
        /// The two sell-entry windows have no open-instance check, so each click adds another MDI
        /// child.
        /// </summary>
        private void OpenSellAddFast(object c, System.EventArgs e)
        {
            SellAddFastForm oSellAddFastFm = new SellAddFastForm();
            oSellAddFastFm.MdiParent = this;
            oSellAddFastFm.Show();
        }

        private void OpenSellAddQuick(object c, System.EventArgs e)
        {
            SellAddQuickForm oSellAddQuickFm = new SellAddQuickForm();
            oSellAddQuickFm.MdiParent = this;
            oSellAddQuickFm.Show();
        }

        /// <summary>
        /// Same ID check as the other administrative handlers; only user 1 gets BackupReportForm as
        /// an MDI child.
        /// </summary>
        private void OpenBackupReport(object c, System.EventArgs e)
        {
            if (User.CurrentUser.ID != 1)
            {
                MessageBoxFa.Show(StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 54700108), StringResources.StringDecoder.Get2(-1491130382 ^ -1491128990),
                        MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            BackupReportForm bkForm = new BackupReportForm();
            bkForm.MdiParent = this;
            bkForm.Show();
        }

        private void OpenServiceReport(object c, System.EventArgs e)
        {
            ServiceReportForm oSrQeportForm = new ServiceReportForm();
            oSrQeportForm.MdiParent = this;
            oSrQeportForm.Show();
        }

        /// <summary>
        /// Change password for current user
        /// </summary>
        private void ShowUserPassword(object c, System.EventArgs e)
        {
            UserPassForm userPassForm = new UserPassForm(User.CurrentUser.ID);
            userPassForm.ShowDialog();
        }

        private void OpenMainSettings(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(1876806811 ^ 1876779337))) return;

            MainSettingsForm oConfigurationForm = new MainSettingsForm(0);
            oConfigurationForm.MdiParent = this;
            oConfigurationForm.Show();
        }

        /// <summary>
        /// Delegates entirely to Utils.RestartApp; nothing on this form is saved or closed here
        /// first.
        /// </summary>
        private void RestartApplication(object c, System.EventArgs e)
        {
            Utils.RestartApp();
        }

        /// <summary>
        /// Menu counterpart of the Ctrl+W shortcut, with the same null check for the case of no
        /// open child.
        /// </summary>
        private void CloseActiveChild(object c, System.EventArgs e)
        {
            if (ActiveMdiChild != null)
                ActiveMdiChild.Close();
        }

        /// <summary>
        /// Counting down keeps each index inside the array whether or not a closed child leaves
        /// MdiChildren, which is read again on every pass.
        /// </summary>
        private void CloseAllChildren(object c, System.EventArgs e)
        {
            for (int i = MdiChildren.Length - 1; i >= 0; i--)
            {
                MdiChildren[i].Close();
            }
        }

        /// <summary>
        /// On a closed tab the _Client context menu is cleared and the strip kept visible;
        /// OnTabRemoved then settles the final state from the remaining tab count.
        /// </summary>
        private void OnTabClosed(
                object c,
                MdiTabStripTabEventArgs e
            )
        {
            _Client.ContextMenuStrip = null;
            mdiTabStrip.Visible = true;
        }

        /// <summary>
        /// With no tabs left, mdiContextMenu goes back onto _Client and the strip is hidden.
        /// Example: two tabs, one removed, count 1, so the strip stays visible.
        /// </summary>
        private void OnTabRemoved(
                object c,
                MdiTabStripTabEventArgs e
            )
        {
            if (mdiTabStrip.Tabs.Count == 0)
            {
                _Client.ContextMenuStrip = this.mdiContextMenu;
                mdiTabStrip.Visible = false;
            }
            else
            {
                mdiTabStrip.Visible = true;
            }
        }

        /// <summary>
        /// The remaining list handlers keep the guard-then-create pattern, each with its own key.
        /// </summary>
        private void OpenPosList(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(~-1354994359 ^ 1354904128))) return;

            PosListForm oPosListForm = new PosListForm();
            oPosListForm.MdiParent = this;
            oPosListForm.Show();
        }

        private void OpenTellList(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(-988135319 ^ -988027875))) return;

            TellListForm oTellListForm = new TellListForm();
            oTellListForm.MdiParent = this;
            oTellListForm.Show();
        }

        private void OpenUnitList(object c, System.EventArgs e)
        {
            if (!ActivateChildIfOpen(StringResources.StringDecoder.Get2(-939854242 ^ -939829628))) return;

            UnitListForm frmUnit = new UnitListForm();
            frmUnit.MdiParent = this;
            frmUnit.Show();
        }

        /// <summary>
        /// Only user 1 reaches the user log report; other users see an information message and
        /// nothing is opened.
        /// </summary>
        private void OpenUserLogReport(object c, System.EventArgs e)
        {
            if (User.CurrentUser.ID != 1)
            {
                MessageBoxFa.Show(StringResources.StringDecoder.Get2(-213156707 ^ -212872981), StringResources.StringDecoder.Get2(1016879652 >> 6 ^ 15891448),
                        MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }

            UserLogReportForm oReportForm = new UserLogReportForm();
            oReportForm.MdiParent = this;
            oReportForm.Show();
        }

        /// <summary>
        /// Same silent launch as OpenSupportPage: a failure of Process.Start is ignored with no
        /// message to the user.
        /// </summary>
        private void OpenWebsite(object c, System.EventArgs e)
        {
            try
            {
                Process.Start(StringResources.StringDecoder.Get2(961487082 ^ 961252364));
            }
            catch
            {
            }
        }

        #endregion
        #endregion

        #region Methods

        #region Dispose

        /// <summary>
        /// The components container is disposed only when disposing is true, and base.Dispose
        /// always runs afterwards so the form's own cleanup happens in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
        #endregion

    }
}
