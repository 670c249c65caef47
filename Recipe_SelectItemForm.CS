using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace TORNEREL
{
    public class Recipe_SelectItemForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label2;
        private MainForm2 ParentForm;
        private int OrderIndex;
        private List<string> UniqueList;
        private List<string> RecipeIDList;
        private ClassTransparentRoundedControl Recipe_ButtonClose;
        private ClassTransparentRoundedControl Recipe_ButtonSelect;
        private ClassTransparentRoundedControl Recipe_ButtonUp;
        private ClassTransparentRoundedControl Recipe_ButtonDown;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Recipe_SelectItemForm));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(24, 96);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(176, 274);
            this.listBox1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(288, 32);
            this.label1.Text = "View Recipe by:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(256, 16);
            this.label3.Text = "-- OR --";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(248, 16);
            this.label4.Text = "- Scroll to item, press Park.";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(208, 96);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 40);
            this.button1.TabIndex = 9;
            this.button1.Text = "button1";
            this.button1.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(208, 144);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 40);
            this.button2.TabIndex = 10;
            this.button2.Text = "button2";
            this.button2.Visible = false;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(208, 192);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 40);
            this.button3.TabIndex = 11;
            this.button3.Text = "button3";
            this.button3.Visible = false;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(208, 328);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(80, 40);
            this.button4.TabIndex = 12;
            this.button4.Text = "button4";
            this.button4.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(256, 16);
            this.label2.Text = "- Enter item number.";
            // 
            // Recipe_SelectItemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(310, 388);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Recipe_SelectItemForm";
            this.ControlBox = false;
            this.Load += new System.EventHandler(this.Recipe_SelectItemForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Recipe_SelectItemForm_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Recipe_SelectItemForm_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Recipe_SelectItemForm_KeyUp);
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components = null;

        public Recipe_SelectItemForm(MainForm2 parentForm, int orderIndex)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            ParentForm = parentForm;
            OrderIndex = orderIndex;

            listBox1.Font = new Font(CVM.Options.FontName, CVM.Options.FontSizeForItems, CVM.Options.FontStyle);
            listBox1.BackColor = Color.White;
            listBox1.ForeColor = Color.Black;

            UniqueList = new List<string>();
            RecipeIDList = new List<string>();

            this.TopMost = true;
            this.Height = 388;
            this.Width = 310;

            label1.Text = CVM.Options.Caption_Recipe_SelectItem1;
            label2.Text = CVM.Options.Caption_Recipe_SelectItem2;
            label3.Text = CVM.Options.Caption_Recipe_SelectItem3;
            label4.Text = CVM.Options.Caption_Recipe_SelectItem4;

            label1.ForeColor = CVM.Options.Color_Recipe_Text;
            label2.ForeColor = CVM.Options.Color_Recipe_Text;
            label3.ForeColor = CVM.Options.Color_Recipe_Text;
            label4.ForeColor = CVM.Options.Color_Recipe_Text;

            Recipe_ButtonClose = new ClassTransparentRoundedControl();
            Recipe_ButtonClose.BackColor = Color.Gray;
            Recipe_ButtonClose.BackColor2 = Color.Black;
            Recipe_ButtonClose.BorderColor = Color.Black;
            Recipe_ButtonClose.ForeColor = Color.White;
            Recipe_ButtonClose.ForeColor2 = Color.White;
            Recipe_ButtonClose.Location = button4.Location;
            Recipe_ButtonClose.PushedColor = Color.Black;
            Recipe_ButtonClose.PushedColor2 = Color.Gray;
            Recipe_ButtonClose.Radius = 5;
            Recipe_ButtonClose.Size = button4.Size;
            Recipe_ButtonClose.TabIndex = 1;
            Recipe_ButtonClose.TextAlignment = ContentAlignment.MiddleCenter;
            Recipe_ButtonClose.UseGradientFill = true;
            Recipe_ButtonClose.Click += new EventHandler(this.Recipe_ButtonClose_Click);
            Recipe_ButtonClose.Text = CVM.Options.Caption_Recipe_Close_Upper;
            Recipe_ButtonClose.Text2 = CVM.Options.Caption_Recipe_Close_Lower;

            Recipe_ButtonSelect = new ClassTransparentRoundedControl();
            Recipe_ButtonSelect.BackColor = Color.Gray;
            Recipe_ButtonSelect.BackColor2 = Color.Black;
            Recipe_ButtonSelect.BorderColor = Color.Black;
            Recipe_ButtonSelect.ForeColor = Color.White;
            Recipe_ButtonSelect.ForeColor2 = Color.White;
            Recipe_ButtonSelect.Location = button3.Location;
            Recipe_ButtonSelect.PushedColor = Color.Black;
            Recipe_ButtonSelect.PushedColor2 = Color.Gray;
            Recipe_ButtonSelect.Radius = 5;
            Recipe_ButtonSelect.Size = button3.Size;
            Recipe_ButtonSelect.TabIndex = 21;
            Recipe_ButtonSelect.TextAlignment = ContentAlignment.MiddleCenter;
            Recipe_ButtonSelect.UseGradientFill = true;
            Recipe_ButtonSelect.Click += new EventHandler(this.Recipe_ButtonSelect_Click);
            Recipe_ButtonSelect.Text = CVM.Options.Caption_Recipe_Select_Upper;
            Recipe_ButtonSelect.Text2 = CVM.Options.Caption_Recipe_Select_Lower;

            Recipe_ButtonUp = new ClassTransparentRoundedControl();
            Recipe_ButtonUp.BackColor = Color.Silver;
            Recipe_ButtonUp.BackColor2 = Color.DimGray;
            Recipe_ButtonUp.BorderColor = Color.DimGray;
            Recipe_ButtonUp.ForeColor = Color.White;
            Recipe_ButtonUp.ForeColor2 = Color.White;
            Recipe_ButtonUp.Location = button1.Location;
            Recipe_ButtonUp.PushedColor = Color.DimGray;
            Recipe_ButtonUp.PushedColor2 = Color.Silver;
            Recipe_ButtonUp.Radius = 5;
            Recipe_ButtonUp.Size = button1.Size;
            Recipe_ButtonUp.TabIndex = 23;
            Recipe_ButtonUp.UseGradientFill = true;
            Recipe_ButtonUp.Click += new EventHandler(this.Recipe_ButtonUp_Click);
            Recipe_ButtonUp.Text = CVM.Options.Caption_Recipe_Preview_Upper;
            Recipe_ButtonUp.Text2 = CVM.Options.Caption_Recipe_Preview_Lower;
            Recipe_ButtonUp.TextAlignment = ContentAlignment.MiddleCenter;

            Recipe_ButtonDown = new ClassTransparentRoundedControl();
            Recipe_ButtonDown.BackColor = Color.Silver;
            Recipe_ButtonDown.BackColor2 = Color.DimGray;
            Recipe_ButtonDown.BorderColor = Color.DimGray;
            Recipe_ButtonDown.ForeColor = Color.White;
            Recipe_ButtonDown.ForeColor2 = Color.White;
            Recipe_ButtonDown.Location = button2.Location;
            Recipe_ButtonDown.PushedColor = Color.DimGray;
            Recipe_ButtonDown.PushedColor2 = Color.Silver;
            Recipe_ButtonDown.Radius = 5;
            Recipe_ButtonDown.Size = button2.Size;
            Recipe_ButtonDown.TabIndex = 22;
            Recipe_ButtonDown.UseGradientFill = true;
            Recipe_ButtonDown.Click += new EventHandler(this.Recipe_ButtonDown_Click);
            Recipe_ButtonDown.Text = CVM.Options.Caption_Recipe_Recall_Upper;
            Recipe_ButtonDown.Text2 = CVM.Options.Caption_Recipe_Recall_Lower;
            Recipe_ButtonDown.TextAlignment = ContentAlignment.MiddleCenter;

            this.Controls.Add(Recipe_ButtonClose);
            this.Controls.Add(Recipe_ButtonSelect);
            this.Controls.Add(Recipe_ButtonUp);
            this.Controls.Add(Recipe_ButtonDown);
        }

        private void Recipe_ButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Recipe_ButtonSelect_Click(object sender, EventArgs e)
        {
            RequestRecipe(listBox1.SelectedIndex);
        }

        private void Recipe_ButtonUp_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex > 0)
                listBox1.SelectedIndex -= 1;
        }

        private void Recipe_ButtonDown_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < UniqueList.Count - 1)
                listBox1.SelectedIndex += 1;
        }

        private void Recipe_SelectItemForm_Load(object sender, EventArgs e)
        {
            this.Left = ParentForm.Location.X + (ParentForm.Size.Width - this.Width) / 2;
            this.Top = ParentForm.Location.Y + (ParentForm.Size.Height - this.Height) / 2;
            this.BackColor = CVM.Options.Color_Recipe_Background;

            for (int i = 0; i < CVM.Orders[OrderIndex].ItemCount; i++)
            {
                if ((CVM.Orders[OrderIndex].ItemType[i] == itemType.Main) || (CVM.Orders[OrderIndex].ItemType[i] == itemType.Combo))
                {
                    if (!UniqueList.Contains(CVM.Orders[OrderIndex].ItemText[i]))
                    {
                        UniqueList.Add(CVM.Orders[OrderIndex].ItemText[i]);
                        RecipeIDList.Add(CVM.Orders[OrderIndex].ItemRecipeID[i]);
                    }
                }
            }

            listBox1.Items.Clear();

            for (int i = 0; i < UniqueList.Count; i++)
            {
                if (i < 20)
                    listBox1.Items.Add((i + 1).ToString() + " - " + UniqueList[i]);
                else
                    listBox1.Items.Add(UniqueList[i]);
            }
            if (UniqueList.Count > 0)
                listBox1.SelectedIndex = 0;
        }

        private void RequestRecipe(int nUniqueList_SelectedIndex)
        {
            if (nUniqueList_SelectedIndex >= 0 && nUniqueList_SelectedIndex < UniqueList.Count)
            {
                string strText = UniqueList[nUniqueList_SelectedIndex].Trim();
                string strRecipeID = RecipeIDList[nUniqueList_SelectedIndex].Trim();
                string strRawDataType = CVM.Orders[OrderIndex].RawDataType;

                if (strText != "")
                {
                    ParentForm.Function_RequestRecipe(strText, strRecipeID, strRawDataType);
                    this.Close();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rec = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            Drawing.DrawRoundedRectangle(e.Graphics, new SolidBrush(CVM.Options.Color_Recipe_Background), CVM.Options.Color_Recipe_Border, Color.White, rec, 10);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        #region KEYS
        private void Recipe_SelectItemForm_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;

            switch (CVM.KeyboardManager.GetKeyFunction(e))
            {
                case KeyFunction.Park:
                    Recipe_ButtonSelect.extDrawPushedButton(true);
                    break;
                case KeyFunction.Restore:
                    Recipe_ButtonClose.extDrawPushedButton(true);
                    break;
                case KeyFunction.Preview:
                case KeyFunction.Up:
                case KeyFunction.Left:
                    Recipe_ButtonUp.extDrawPushedButton(true);
                    break;
                case KeyFunction.Recall:
                case KeyFunction.Down:
                case KeyFunction.Right:
                    Recipe_ButtonDown.extDrawPushedButton(true);
                    break;
            }
        }

        private void Recipe_SelectItemForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;

            switch (CVM.KeyboardManager.GetKeyFunction(e))
            {
                case KeyFunction.Bump1:
                    RequestRecipe(0);
                    break;
                case KeyFunction.Bump2:
                    RequestRecipe(1);
                    break;
                case KeyFunction.Bump3:
                    RequestRecipe(2);
                    break;
                case KeyFunction.Bump4:
                    RequestRecipe(3);
                    break;
                case KeyFunction.Bump5:
                    RequestRecipe(4);
                    break;
                case KeyFunction.Bump6:
                    RequestRecipe(5);
                    break;
                case KeyFunction.Bump7:
                    RequestRecipe(6);
                    break;
                case KeyFunction.Bump8:
                    RequestRecipe(7);
                    break;
                case KeyFunction.Bump9:
                    RequestRecipe(8);
                    break;
                case KeyFunction.Bump10:
                    RequestRecipe(9);
                    break;
                case KeyFunction.Bump11:
                    RequestRecipe(10);
                    break;
                case KeyFunction.Bump12:
                    RequestRecipe(11);
                    break;
                case KeyFunction.Bump13:
                    RequestRecipe(12);
                    break;
                case KeyFunction.Bump14:
                    RequestRecipe(13);
                    break;
                case KeyFunction.Bump15:
                    RequestRecipe(14);
                    break;
                case KeyFunction.Bump16:
                    RequestRecipe(15);
                    break;
                case KeyFunction.Bump17:
                    RequestRecipe(16);
                    break;
                case KeyFunction.Bump18:
                    RequestRecipe(17);
                    break;
                case KeyFunction.Bump19:
                    RequestRecipe(18);
                    break;
                case KeyFunction.Bump20:
                    RequestRecipe(19);
                    break;
            }
        }

        private void Recipe_SelectItemForm_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;

            switch (CVM.KeyboardManager.GetKeyFunction(e))
            {
                case KeyFunction.Park:
                    Recipe_ButtonSelect.extDrawPushedButton(false);
                    break;
                case KeyFunction.Restore:
                    Recipe_ButtonClose.extDrawPushedButton(false);
                    break;
                case KeyFunction.Preview:
                case KeyFunction.Up:
                case KeyFunction.Left:
                    Recipe_ButtonUp.extDrawPushedButton(false);
                    break;
                case KeyFunction.Recall:
                case KeyFunction.Down:
                case KeyFunction.Right:
                    Recipe_ButtonDown.extDrawPushedButton(false);
                    break;
            }
        }

        #endregion
    }
}
