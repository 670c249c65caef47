using System;

namespace TORNEREL
{
    partial class ControlAdvancedOptionTab
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Callback Function
        private void comboBox_Touch_Button2_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_2 = (enumTouchFunction)comboBox_Touch_Button2_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button3_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_3 = (enumTouchFunction)comboBox_Touch_Button3_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button4_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_4 = (enumTouchFunction)comboBox_Touch_Button4_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button5_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_5 = (enumTouchFunction)comboBox_Touch_Button5_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button6_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_6 = (enumTouchFunction)comboBox_Touch_Button6_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button7_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_7 = (enumTouchFunction)comboBox_Touch_Button7_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button8_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_8 = (enumTouchFunction)comboBox_Touch_Button8_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button9_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_9 = (enumTouchFunction)comboBox_Touch_Button9_Function.SelectedIndex;
        }
        private void comboBox_Touch_Button10_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVM.Options.Touch_Function_10 = (enumTouchFunction)comboBox_Touch_Button10_Function.SelectedIndex;
        }
        #endregion
    }
}
