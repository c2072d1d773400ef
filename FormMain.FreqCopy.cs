using System;
using System.Windows.Forms;

namespace ZALRIVIA.EvriRix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The NXDN channel's frequency copy, as the other protocols' copy buttons do it: RX is set
        /// to TX plus offset, clamped to the RX range with the offset recomputed, and the TX colour
        /// code is copied to RX.
        /// </summary>
        private void button_NXDN_freqcopy_Click(object sender, EventArgs e)
        {
            ((Button)sender).Enabled = false;
            decimal rx = this.numericUpDown_NXDN_txfreq.Value + this.numericUpDown_NXDN_freq_offset.Value;
            this.numericUpDown_NXDN_rxfreq.Value = Math.Min(Math.Max(rx, this.numericUpDown_NXDN_rxfreq.Minimum), this.numericUpDown_NXDN_rxfreq.Maximum);
            this.numericUpDown_NXDN_freq_offset.Value = this.numericUpDown_NXDN_rxfreq.Value - this.numericUpDown_NXDN_txfreq.Value;
            this.numericUpDown_NXDN_rx_cc.Value = this.numericUpDown_NXDN_txcc.Value;
            ((Button)sender).Enabled = true;
        }
    }
}
