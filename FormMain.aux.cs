using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// One entry of the alarm jump-to channel list: the slot type (1 DMR, 5 NXDN, 2 analog)
        /// and the slot's position in the zone, which is Value.
        /// </summary>
        public class DataItem
        {
            public int Key;
            public int Value;

            public DataItem(int key, int value)
            {
                this.Key = key;
                this.Value = value;
            }
        }

        /// <summary>
        /// The text that the print button prints: the page on screen, each label with its value,
        /// row by row as they stand on the page, and each table row by row.
        /// </summary>
        private string _PrintMsg
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (tabControl.SelectedTab != null)
                {
                    sb.AppendLine(tabControl.SelectedTab.Text);
                    PrintMsgAppend(tabControl.SelectedTab, sb);
                }
                return sb.ToString();
            }
        }

        private static void PrintMsgAppend(Control parent, StringBuilder sb)
        {
            // Controls whose middles lie within 10 pixels of each other form one line, left to right.
            List<Control> controls = parent.Controls.Cast<Control>().Where(c => c.Visible || !parent.Visible).OrderBy(c => c.Top + c.Height / 2).ToList();
            List<Control> row = new List<Control>();
            for (int i = 0; i <= controls.Count; i++)
            {
                if (i < controls.Count && (row.Count == 0 || controls[i].Top + controls[i].Height / 2 - (row[0].Top + row[0].Height / 2) < 10))
                {
                    row.Add(controls[i]);
                    continue;
                }
                List<string> line = new List<string>();
                foreach (Control c in row.OrderBy(c => c.Left))
                {
                    if (c is DataGridView)
                    {
                        DataGridView grid = (DataGridView)c;
                        sb.AppendLine(string.Join("\t", grid.Columns.Cast<DataGridViewColumn>().Where(col => col.Visible).Select(col => col.HeaderText)));
                        foreach (DataGridViewRow r in grid.Rows)
                        {
                            if (!r.IsNewRow)
                                sb.AppendLine(string.Join("\t", r.Cells.Cast<DataGridViewCell>().Where(cell => cell.OwningColumn.Visible).Select(cell => Convert.ToString(cell.FormattedValue))));
                        }
                    }
                    else if (c is CheckBox)
                        line.Add((((CheckBox)c).Checked ? "[√] " : "[ ] ") + c.Text);
                    else if (c is RadioButton)
                        line.Add((((RadioButton)c).Checked ? "(●) " : "( ) ") + c.Text);
                    else if (c is ListBox)
                        line.Add(string.Join(", ", ((ListBox)c).Items.Cast<object>().Select(o => Convert.ToString(o))));
                    else if (c.HasChildren && !(c is UpDownBase))
                    {
                        if (line.Count > 0)
                            sb.AppendLine(string.Join("\t", line));
                        line.Clear();
                        if (c is GroupBox)
                            sb.AppendLine("[" + c.Text + "]");
                        PrintMsgAppend(c, sb);
                    }
                    else if (c is Label || c is TextBoxBase || c is ComboBox || c is UpDownBase || c is DateTimePicker)
                        line.Add(c.Text);
                }
                if (line.Count > 0)
                    sb.AppendLine(string.Join("\t", line));
                row.Clear();
                if (i < controls.Count)
                    row.Add(controls[i]);
            }
        }
    }
}
