/*
 * Keeps the frequency-range checklist in a valid state and loads a replacement configuration file.
 * The ItemCheck handler runs before a check change is applied, so it predicts the new checked
 * count to stop the last checked item being cleared, and keeps items 0 and 2 from both being
 * checked. A shared flag stops the handler's own SetItemChecked calls from re-entering it. The
 * menu handler decodes a chosen .ini file into the version-parameter path, reloads the running
 * parameters and closes the form with a restart flag set.
 */
using System;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        //处理CheckedListBox项更改前的事件
        private void checkedListBox_param_freq_range_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // 防止递归触发
            if (_isHandlingCheckEvent) return;

            // 获取当前选中项数
            int currentCheckedCount = checkedListBox_param_freq_range.CheckedItems.Count;
            // CheckedItems does not include this change yet, so the count is adjusted by hand,
            // e.g. one checked item being unchecked gives 1 then 0.
            int changedCheckedCount = currentCheckedCount;
	
            // 计算状态改变后的选中项数
            if (e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked)
            {
                // 取消选中
                changedCheckedCount--;
            }
            else if (e.CurrentValue == CheckState.Unchecked && e.NewValue == CheckState.Checked)
            {
                // 选中
                changedCheckedCount++;
            }

            // 检查是否至少有1项被选中
            if (currentCheckedCount == 1 && changedCheckedCount == 0)
            {
                // Overriding NewValue cancels the uncheck, and the return skips the exclusion
                // logic.
                e.NewValue = CheckState.Checked;
                MessageBox.Show("至少需要选中一项！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // 互斥逻辑：项0与项2不能同时选中
            _isHandlingCheckEvent = true;
            // GetItemChecked still sees the old state of e.Index here, since the change is applied
            // only after this handler returns.
            try
            {
            	// 如果是选中项0 或 选中 2 ，则取消选中项2  或 0
            	if(e.Index == 0 && e.NewValue == CheckState.Checked)
                        checkedListBox_param_freq_range.SetItemChecked(2, false);
            	else if(e.Index == 2 && e.NewValue == CheckState.Checked)
                        checkedListBox_param_freq_range.SetItemChecked(0, false);
            	
                // 如果选中项0 和 选中 2， 则取消选中 2
                if (checkedListBox_param_freq_range.GetItemChecked(0) && checkedListBox_param_freq_range.GetItemChecked(2) )
                	checkedListBox_param_freq_range.SetItemChecked(2, false);
            }
            finally
            {
                // Reset in finally so a thrown exception cannot leave the handler permanently
                // disabled.
                _isHandlingCheckEvent = false;
            }
        }

        private void 更新配置文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.FileName = "*.ini";
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                string filePath = openFileDialog.FileName;
                string targetPath = VersionParameter.getVersionParameterPath();
                // The parameters are reloaded and the form closed only when decoding succeeds;
                // otherwise nothing changes.
                if (Base64FileHandler.DecodeFileWithIntegrity(filePath, targetPath))
                {
                    runningVP.fileToInfo(targetPath);
                    runningVP.updateFormMainInfo();

                    // Set before Close so the flag already holds while the form closes.
                    NeedRestart = true;
                    this.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
