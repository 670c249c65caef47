/*
 * Shows the program's runtime state as plain text in one large multiline box, for diagnosis. Prev,
 * Next, Top and End move an index through CVM.Orders, and ShowCurrentOrder then renders that
 * order's raw lines, raw items and formatted items in a layout chosen by its RawDataType. Other
 * buttons replace or extend the box with settings and device tables, screen and form sizes, order
 * index lists, the main form's display index, or span exclude lists, or they toggle color list
 * views. A half-second timer refreshes three memory labels. While AutoUpdate is checked, each
 * receive event from CVM.SuperRx arms a one-shot one-second timer that jumps to the last order.
 * Load sets a static loaded flag and Closing clears it, unsubscribes from the receive event and
 * restores the cursor setting.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;


namespace TORNEREL
{
	/// <summary>
	/// The form holds one piece of browsing state, nIndex. Every display method writes into the
	/// same textBox1, so the last button pressed, or the last auto-update, decides what is shown.
	/// </summary>
	public class DebugForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Fixed-pitch font, no word wrap and both scroll bars are set in InitializeComponent so
		/// the padded columns built by the display methods line up and can be scrolled sideways.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
		/// <summary>
		/// Enabled from construction at a 500 ms interval; it drives only the memory labels, not
		/// the text box.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label labelMemAvail;
		private System.Windows.Forms.Label labelMemFree;
		private System.Windows.Forms.Label labelMemUsed;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnTop;
		private System.Windows.Forms.Button btnEnd;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Button button8;
		/// <summary>
		/// Starts checked, so a new form follows incoming data by default; unchecking it only stops
		/// new UpdateTimer starts and does not stop a tick that is already pending.
		/// </summary>
		private System.Windows.Forms.CheckBox chkAutoUpdate;
		private System.Windows.Forms.Button button1;
		
		/// <summary>
		/// One-shot refresh timer: it starts disabled, is enabled by a receive event or by Load,
		/// and disables itself on its first tick after about 1000 ms.
		/// </summary>
		private System.Windows.Forms.Timer UpdateTimer;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// Position in CVM.Orders of the order being shown; -1 means none, and ShowCurrentOrder
		/// then leaves the text box empty. The buttons keep it between -1 and
		/// CVM.Orders.OrderCount.
		/// </summary>
		private int nIndex = -1;
		/// <summary>
		/// Static, so it is shared by every instance; it is true from Load until Closing and is
		/// read through bDebugFormAlreadyLoaded.
		/// </summary>
		private static bool m_bDebugFormAlreadyLoaded = false;
        /// <summary>
        /// Built once in the constructor and reused by every Invoke, so each receive event does not
        /// need a new delegate.
        /// </summary>
        private System.EventHandler RxEventHandler;
	    /// <summary>
	    /// The main form passed to the constructor; button1_Click reads its Mode.CurrentIndex and
	    /// MySpan lists through it.
	    /// </summary>
	    private TORNEREL.MainForm2 CVMForm;

		/// <summary>
		/// Only the designer components container is disposed here; the receive-event subscription
		/// is removed earlier, in DebugForm_Closing.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds and places every control and wires each button, timer and form event to its
		/// handler below. Only timer1 starts enabled; UpdateTimer stays off until a receive event
		/// or Load turns it on.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugForm));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer();
            this.labelMemAvail = new System.Windows.Forms.Label();
            this.labelMemFree = new System.Windows.Forms.Label();
            this.labelMemUsed = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnTop = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.chkAutoUpdate = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.UpdateTimer = new System.Windows.Forms.Timer();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular);
            this.textBox1.Location = new System.Drawing.Point(3, 4);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(594, 473);
            this.textBox1.TabIndex = 3;
            this.textBox1.WordWrap = false;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(64, 480);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(56, 40);
            this.btnPrev.TabIndex = 4;
            this.btnPrev.Text = "< Prev";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(120, 480);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(56, 40);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labelMemAvail
            // 
            this.labelMemAvail.Location = new System.Drawing.Point(620, 4);
            this.labelMemAvail.Name = "labelMemAvail";
            this.labelMemAvail.Size = new System.Drawing.Size(115, 20);
            this.labelMemAvail.Text = "Avail";
            // 
            // labelMemFree
            // 
            this.labelMemFree.Location = new System.Drawing.Point(620, 44);
            this.labelMemFree.Name = "labelMemFree";
            this.labelMemFree.Size = new System.Drawing.Size(115, 20);
            this.labelMemFree.Text = "Free";
            // 
            // labelMemUsed
            // 
            this.labelMemUsed.Location = new System.Drawing.Point(620, 24);
            this.labelMemUsed.Name = "labelMemUsed";
            this.labelMemUsed.Size = new System.Drawing.Size(115, 20);
            this.labelMemUsed.Text = "Used";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(480, 480);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 14);
            this.label1.Text = "Index -1";
            // 
            // btnTop
            // 
            this.btnTop.Location = new System.Drawing.Point(8, 480);
            this.btnTop.Name = "btnTop";
            this.btnTop.Size = new System.Drawing.Size(56, 40);
            this.btnTop.TabIndex = 6;
            this.btnTop.Text = "Top";
            this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.Location = new System.Drawing.Point(176, 480);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(53, 40);
            this.btnEnd.TabIndex = 7;
            this.btnEnd.Text = "End";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(616, 480);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(104, 40);
            this.button5.TabIndex = 12;
            this.button5.Text = "General Info";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(616, 432);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(104, 40);
            this.button6.TabIndex = 17;
            this.button6.Text = "Color Info";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(480, 497);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 26);
            this.label2.Text = "Range";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(622, 169);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(63, 44);
            this.button7.TabIndex = 22;
            this.button7.Text = "button7";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(616, 384);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(104, 40);
            this.button8.TabIndex = 28;
            this.button8.Text = "Orders Indexes";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // chkAutoUpdate
            // 
            this.chkAutoUpdate.Checked = true;
            this.chkAutoUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoUpdate.Location = new System.Drawing.Point(248, 496);
            this.chkAutoUpdate.Name = "chkAutoUpdate";
            this.chkAutoUpdate.Size = new System.Drawing.Size(112, 24);
            this.chkAutoUpdate.TabIndex = 34;
            this.chkAutoUpdate.Text = "AutoUpdate";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(616, 336);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 40);
            this.button1.TabIndex = 40;
            this.button1.Text = "Form Index";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Interval = 1000;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(616, 288);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(104, 40);
            this.button2.TabIndex = 46;
            this.button2.Text = "SpeedInfo";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // DebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(736, 532);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.chkAutoUpdate);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnTop);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelMemAvail);
            this.Controls.Add(this.labelMemFree);
            this.Controls.Add(this.labelMemUsed);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.textBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DebugForm";
            this.Text = "Debug";
            this.Load += new System.EventHandler(this.DebugForm_Load);
            this.Closed += new System.EventHandler(this.DebugForm_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.DebugForm_Closing);
            this.ResumeLayout(false);
		}

		/// <summary>
		/// Read-only view of the static flag, so other code can tell whether a debug form is open
		/// between its Load and its Closing.
		/// </summary>
		public static bool bDebugFormAlreadyLoaded
		{
			get{return m_bDebugFormAlreadyLoaded;}
		}
		
		/// <summary>
		/// The form subscribes to CVM.SuperRx.RXEvent as soon as it is built, before Load runs, so
		/// a receive event can reach RxEventInvoker from construction until DebugForm_Closing
		/// removes the handler.
		/// </summary>
		public DebugForm(TORNEREL.MainForm2 PassedInRefToCVMMainForm) 
		{
			InitializeComponent();
			
			RxEventHandler = new System.EventHandler(this.RxEventTrigger);
		    CVM.SuperRx.RXEvent += new TORNEREL.superRx.RXHandler(this.RxEventInvoker);

            CVMForm = PassedInRefToCVMMainForm;
		}



        /// <summary>
        /// Entry point for the receive event. Control.Invoke runs RxEventTrigger on the thread that
        /// owns the form's handle and waits for it. Any exception, for example when the handle no
        /// longer exists, is swallowed, so a receive event never fails because of this form.
        /// </summary>
        void RxEventInvoker(Object sender, System.EventArgs e)
	    {
	        try
	        {
	            this.Invoke(this.RxEventHandler);
	        }
	        catch { }
	    }

        /// <summary>
        /// Runs on the form's thread. It only arms UpdateTimer, so the refresh happens about a
        /// second after the event. Events that come in while the timer is already enabled just set
        /// it to enabled again.
        /// </summary>
        void RxEventTrigger(Object sender, System.EventArgs e)
	    {
	        if (this.chkAutoUpdate.Checked == true)
	        {
	            UpdateTimer.Enabled = true;
	        }
	    }


        /// <summary>
        /// The timer is switched off before the refresh, so each arming gives one refresh. The
        /// refresh is the same as pressing End, so any order the user browsed to is replaced by the
        /// last one.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            UpdateTimer.Enabled = false;
            btnEnd_Click(new object(), new System.EventArgs());
        }


        /// <summary>
        /// Once the form is loaded, the flag is set, the range label shows the highest position
        /// (Capacity 50 gives "Range 0 - 49"), the cursor is forced visible, and one of the two
        /// caption boxes is removed depending on platform.
        /// </summary>
        private void DebugForm_Load(object sender, EventArgs e)
		{
			label2.Text = "Range 0 - " + (CVM.Orders.Capacity-1).ToString();

			DebugForm.m_bDebugFormAlreadyLoaded = true;

			// timer1 is already enabled by InitializeComponent; setting it again here has the same
			// result.
			timer1.Enabled = true;
 
			// Closing restores the cursor from CVM.Options.ShowMousePointer, so the forced
			// visibility lasts only while this form is open.
			API_SetCursorPos.ShowCursor(true);  //show no matter what?

			if(API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
			{
				// On Windows CE the minimize box is removed. On other platforms the maximize box
				// is removed and the icon comes from the project resources instead of the form's
				// resource file.
				this.MinimizeBox = false;
			}
			else
			{
				this.MaximizeBox = false;
                this.Icon = global::TORNEREL.Properties.Resources.KDS8;
			}

		    // Arming UpdateTimer here means the form shows the last order about a second after
		    // opening, without waiting for a receive event.
		    if (this.chkAutoUpdate.Checked == true)
		    {
		        UpdateTimer.Enabled = true;
		    }
		}

		/// <summary>
		/// Runs before the form closes: it clears the shared flag, stops the memory timer, restores
		/// the cursor setting and removes the receive handler. Removing it with a new delegate for
		/// the same method and instance works, because delegates compare equal by target and
		/// method.
		/// </summary>
		private void DebugForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			DebugForm.m_bDebugFormAlreadyLoaded = false;			
			timer1.Enabled = false;
			API_SetCursorPos.ShowCursor(CVM.Options.ShowMousePointer); 
            CVM.SuperRx.RXEvent -= new TORNEREL.superRx.RXHandler(this.RxEventInvoker);
		}

		private void DebugForm_Closed(object sender, System.EventArgs e)
		{
		}
 
        /// <summary>
        /// Moves back one order but never below 0. From -1 it stays at -1, so Prev cannot start
        /// browsing. The display is redrawn even when the index did not change.
        /// </summary>
        private void btnPrev_Click(object sender, System.EventArgs e)
		{
			if(nIndex > 0)
			{
				nIndex--;
			}
			ShowCurrentOrder();
		}

		/// <summary>
		/// Moves forward while nIndex is below OrderCount, so the highest index reached is
		/// OrderCount, the last used position. With no orders (OrderCount -1) it stays at -1.
		/// Example: OrderCount 3 and nIndex 3 leave nIndex at 3.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if(nIndex < CVM.Orders.OrderCount)
			{
				nIndex++;
			}
			ShowCurrentOrder();
		}

		private void btnTop_Click(object sender, System.EventArgs e)
		{
			// With no orders, OrderCount is -1, so nIndex goes back to -1 and ShowCurrentOrder shows an
			// empty box.
			if(CVM.Orders.OrderCount > -1)
			{
				nIndex = 0;
			}
			else
			{
				nIndex = -1;
			}
			ShowCurrentOrder();
		}

		/// <summary>
		/// Jumps straight to the last used position. With no orders this sets -1, which shows an
		/// empty box. UpdateTimer_Tick also calls this method for auto-update.
		/// </summary>
		private void btnEnd_Click(object sender, System.EventArgs e)
		{
			nIndex = CVM.Orders.OrderCount;
			ShowCurrentOrder();
		}

		/// <summary>
		/// Renders the order at nIndex into textBox1. The labels are updated first, so they change
		/// even when the render fails. Every failure not caught per line falls through to the final
		/// empty catch, which leaves the text box as it was. An unknown RawDataType, or nIndex -1,
		/// produces an empty string.
		/// </summary>
		private void ShowCurrentOrder()
		{
			try
			{
				label1.Text = "Index " + nIndex.ToString();
				label2.Text = "Range 0 - " + (CVM.Orders.Capacity-1).ToString();

				int i;
				StringBuilder szTemp = new StringBuilder();
				// The RawDataType checks below are separate ifs rather than else-ifs, but the type
				// strings differ, so one order matches at most one layout.
				if(nIndex > -1)
				{

					// The three types share one fixed-offset layout of raw lines, where each field
					// is read at a set byte offset. CVM001 and CVMHYB add extra fields at the end.
					if (CVM.Orders[nIndex].RawDataType == "CVMIMD" ||
						CVM.Orders[nIndex].RawDataType == "CVM001" ||
						CVM.Orders[nIndex].RawDataType == "CVMHYB")
					{
						szTemp.Append("RAW DATA: " + "RawDataCount=" + CVM.Orders[nIndex].RawDataCount.ToString() + " (zero based)");
						szTemp.Append("\r\n");
						for (i = 0; i <= CVM.Orders[nIndex].RawDataCount; i++)
						{
							try
							{
                                // Each raw line must be long enough for every field read: 143
                                // bytes for CVMIMD, 149 for CVM001, and 500 for CVMHYB, because
                                // the last field starts at 149 and is 351 bytes long. A shorter
                                // line makes the read throw.
                                szTemp.Append(System.Text.Encoding.Default.GetString(CVM.Orders[nIndex].RawData[i], 0, 101) + " ");		    //time
                                // BitConverter.ToString writes a single byte as two hex digits,
                                // for example 0x0A as "0A", so this status field shows even when
                                // it is not printable.
                                szTemp.Append(BitConverter.ToString(CVM.Orders[nIndex].RawData[i], 101, 1) + " ");	//order status
                                szTemp.Append(System.Text.Encoding.Default.GetString(CVM.Orders[nIndex].RawData[i], 102, 24) + " ");		//order #	
                                // The two single bytes at 126 and 127 are printed as a hex pair
                                // joined by '-', for example "01-03".
                                szTemp.Append(BitConverter.ToString(CVM.Orders[nIndex].RawData[i], 126, 1) + "-");	//cook target
                                szTemp.Append(BitConverter.ToString(CVM.Orders[nIndex].RawData[i], 127, 1) + " ");	//cook status
                                szTemp.Append(System.Text.Encoding.Default.GetString(CVM.Orders[nIndex].RawData[i], 128, 15) + " ");															//qty
								if (CVM.Orders[nIndex].RawDataType == "CVM001")
								{
                                    szTemp.Append(System.Text.Encoding.Default.GetString(CVM.Orders[nIndex].RawData[i], 143, 6) + " ");	//food name
								}
								if(CVM.Orders[nIndex].RawDataType == "CVMHYB")
								{
                                    szTemp.Append(System.Text.Encoding.Default.GetString(CVM.Orders[nIndex].RawData[i], 143, 6));	     //color
                                    szTemp.Append(System.Text.Encoding.Default.GetString(CVM.Orders[nIndex].RawData[i], 149, 351) + " "); //food name & modifiers
								}
							}
							catch
							{
								// The catch covers one line only. Fields already appended stay, "
								// Bad Data" is added, and the loop goes on with the next line
								// instead of dropping the whole order.
								szTemp.Append(" Bad Data");
							}
							szTemp.Append("\r\n");
						}

						szTemp.Append("Changed=" + CVM.Orders[nIndex].RawDataChanged.ToString() + " ");
						szTemp.Append("\r\n");
						szTemp.Append("\r\n");

						szTemp.Append("RAW ITEM DATA: " + "RawItemCount=" + CVM.Orders[nIndex].RawItemCount.ToString() + " (zero based)");
						szTemp.Append("\r\n");
						// Each per-item array is read at the same index i, so all of them must
						// hold at least RawItemCount + 1 entries. Any that do not end that row
						// with " Bad Data".
						for (i = 0; i <= CVM.Orders[nIndex].RawItemCount; i++)
						{
							try
							{
                                szTemp.Append(CVM.Orders[nIndex].RawItemQty[i] + " ");
                                szTemp.Append(CVM.Orders[nIndex].RawItemText[i] + " ");
                                szTemp.Append(CVM.Orders[nIndex].RawItemTextAlt[i] + " ");
                                // The source raw-line number is zero-padded to three digits, so 7
                                // shows as "007" and lines up with the other rows.
                                szTemp.Append(CVM.Orders[nIndex].RawItem_SourceRawDataLine[i].ToString().PadLeft(3, '0') + " ");
                                szTemp.Append(CVM.Orders[nIndex].RawItemCookStatus[i] + " ");
                                szTemp.Append(CVM.Orders[nIndex].RawItem_PrepCount[i].ToString() + " ");
                                szTemp.Append(CVM.Orders[nIndex].RawItem_IPsOfPreps[i] + " ");
							}
							catch
							{
								szTemp.Append(" Bad Data");
							}
							szTemp.Append("\r\n");
						}
						szTemp.Append(CVM.Orders[nIndex].OrderCookStatus + " ");
						szTemp.Append("\r\n");

						szTemp.Append("\r\n");

						szTemp.Append("FORMATTED ITEM DATA: " + "ItemCount=" + CVM.Orders[nIndex].ItemCount.ToString() + " (zero based)");
						szTemp.Append("\r\n");
						// ItemCount is also a last index. With ItemCount -1 the loop body never
						// runs and only the header line is printed.
						for (i = 0; i <= CVM.Orders[nIndex].ItemCount; i++)
						{
							try
							{
                                szTemp.Append(CVM.Orders[nIndex].ItemQty[i] + " ");
                                szTemp.Append(CVM.Orders[nIndex].ItemText[i] + " ");	
                                szTemp.Append(CVM.Orders[nIndex].ItemTextAlt[i] + " ");		
                                szTemp.Append(CVM.Orders[nIndex].ItemPriority[i] + " ");
                                szTemp.Append(CVM.Orders[nIndex].ItemPrintFirst[i] + " ");
                                szTemp.Append("MainOrStarter=" + CVM.Orders[nIndex].ItemCatID[i] + " ");
							}
							catch
							{
								szTemp.Append(" Bad Data");
							}
							szTemp.Append("\r\n");
						}
						szTemp.Append("\r\n");
						szTemp.AppendLine("Order Status = " + CVM.Orders[nIndex].OrderStatus);
						szTemp.AppendLine();
						szTemp.Append("\r\n");
					}


					// GEN001 raw lines need at least 250 bytes: 30 bytes of text, one byte shown
					// as hex in parentheses at offset 30, then 219 bytes of text from offset 31.
					if (CVM.Orders[nIndex].RawDataType == "GEN001")
					{
						szTemp.Append("RAW DATA: " + "RawDataCount=" + CVM.Orders[nIndex].RawDataCount.ToString() + " (zero based)");
						szTemp.Append("\r\n");
						for (i = 0; i <= CVM.Orders[nIndex].RawDataCount; i++)
						{
							try
							{
                                szTemp.Append(System.Text.Encoding.Default.GetString(CVM.Orders[nIndex].RawData[i], 0, 30) + " ");
                                szTemp.Append("(" + BitConverter.ToString(CVM.Orders[nIndex].RawData[i], 30, 1) + ") ");
                                szTemp.Append(System.Text.Encoding.Default.GetString(CVM.Orders[nIndex].RawData[i], 31, 219) + " ");
							}
							catch
							{
								szTemp.Append(" Bad Data");
							}
							szTemp.Append("\r\n");
						}
						szTemp.Append("Changed=" + CVM.Orders[nIndex].RawDataChanged.ToString() + " ");
						szTemp.Append("\r\n");
						szTemp.Append("\r\n");

						szTemp.Append("RAW ITEM DATA: " + "RawItemCount=" + CVM.Orders[nIndex].RawItemCount.ToString() + " (zero based)");
						szTemp.Append("\r\n");
						for (i = 0; i <= CVM.Orders[nIndex].RawItemCount; i++)
						{
							try
							{
                                szTemp.Append(CVM.Orders[nIndex].RawItemQty[i] + " ");
                                szTemp.Append(CVM.Orders[nIndex].RawItemText[i] + " ");
                                szTemp.Append(CVM.Orders[nIndex].RawItemTextAlt[i] + " ");
                                // GetHashCode rather than ToString is used for the item type, so
                                // this column shows a number instead of a name.
                                szTemp.Append("ItemType=" + CVM.Orders[nIndex].RawItemType[i].GetHashCode() + " ");
                                szTemp.Append("RawItemID=" + CVM.Orders[nIndex].RawItemID[i] + " ");
                                szTemp.Append("RawItemFlexSeq#=" + CVM.Orders[nIndex].RawItemFlexSequenceNumber[i] + " ");
                                // Color values are turned into names through CVM.Colors and padded
                                // to 10 characters so the columns after them line up.
                                szTemp.Append(CVM.Colors.GetColorName(CVM.Orders[nIndex].RawItemColor[i]).PadRight(10) + " ");
                                szTemp.Append(CVM.Orders[nIndex].RawItemCookStatus[i].ToString().PadRight(10) + " ");
                                szTemp.Append("CookTime=" + CVM.Orders[nIndex].RawItemCookTime[i].ToString() + " ");
                                szTemp.Append("ItemCategory=" + CVM.Orders[nIndex].Raw_Cat_ID[i] + " ");
                                szTemp.Append("Ingredient=" + CVM.Orders[nIndex].Raw_ItemIngredient[i].ToString() + " ");
                                szTemp.Append("IngQty=" + CVM.Orders[nIndex].Raw_ItemIngredientQty[i] + " ");
							}
							catch
							{
								szTemp.Append(" Bad Data");
							}
							szTemp.Append("\r\n");
						}
						szTemp.Append(CVM.Orders[nIndex].OrderCookStatus + " ");
						szTemp.Append("\r\n");

						szTemp.Append("\r\n");

						szTemp.Append("FORMATTED ITEM DATA: " + "ItemCount=" + CVM.Orders[nIndex].ItemCount.ToString() + " (zero based)");
						szTemp.Append("\r\n");
						for (i = 0; i <= CVM.Orders[nIndex].ItemCount; i++)
						{
							try
							{
                                szTemp.Append(CVM.Orders[nIndex].ItemQty[i] + " ");
                                szTemp.Append(CVM.Orders[nIndex].ItemText[i] + " ");
                                szTemp.Append(CVM.Orders[nIndex].ItemTextAlt[i] + " ");
                                szTemp.Append(CVM.Orders[nIndex].ItemType[i].GetHashCode().ToString() + " ");
                                szTemp.Append(CVM.Orders[nIndex].IsBuildItem[i].ToString() + " ");
                                szTemp.Append(CVM.Colors.GetColorName(CVM.Orders[nIndex].ItemColor[i]).PadRight(10) + " ");
                                szTemp.Append(CVM.Orders[nIndex].ItemCookStatus[i].ToString() + " ");
                                // Points each formatted item back to its row in the raw item list
                                // above, so the two tables can be matched by hand.
                                szTemp.Append("RawItemSourceLine=" + CVM.Orders[nIndex].ItemsPositionInRawItems[i] + " ");
                                szTemp.Append("CookTime=" + CVM.Orders[nIndex].ItemCookTime[i].ToString() + " ");
                                szTemp.Append("ItemCategory=" + CVM.Orders[nIndex].ItemCatID[i] + " ");
                                szTemp.Append("Ingredient=" + CVM.Orders[nIndex].ItemIngredient[i].ToString() + " ");
                                szTemp.Append("IngQty=" + CVM.Orders[nIndex].ItemIngredientQty[i] + " ");
							}
							catch
							{
								szTemp.Append(" Bad Data");
							}
							szTemp.Append("\r\n");
						}
						szTemp.Append("\r\n");
						szTemp.AppendLine("Order Status = " + CVM.Orders[nIndex].OrderStatus);
						szTemp.AppendLine();
						szTemp.Append("\r\n");
					}
				

					// Unlike the other layouts, the loops in this branch have no per-line try, so
					// one short or missing entry ends the whole render in the outer catch and the
					// text box keeps its previous contents.
					if (CVM.Orders[nIndex].RawDataType == "SharpUP700") 
					{
						szTemp.AppendLine("RawData Type = " + CVM.Orders[nIndex].RawDataType);
						szTemp.AppendLine("RAW DATA: RawDataCount=" + CVM.Orders[nIndex].RawDataCount + " (zero based)");
						for (i = 0; i <= CVM.Orders[nIndex].RawDataCount; i++)
						{
							// The first 8 bytes of each raw line are shown as dash-separated hex,
							// then the next 35 bytes as text between bars, with every 'ÿ' replaced
							// by a space.
							szTemp.Append(BitConverter.ToString(CVM.Orders[nIndex].RawData[i], 0, 8) + " |");
							szTemp.Append(System.Text.Encoding.Default.GetString(CVM.Orders[nIndex].RawData[i], 8, 35).Replace('ÿ', ' ') + "| ");	//time
							// The trailing bytes depend on the line length. At 45 bytes, byte 43
							// is printed as a two-digit decimal, for example 7 becomes "07". At 46
							// bytes, bytes 43 and 44 are joined with '-', for example 3 and 15
							// give "03-15". Any other length adds nothing.
							if (CVM.Orders[nIndex].RawData[i].Length == 45)
							{
								szTemp.Append(CVM.Orders[nIndex].RawData[i][43].ToString().PadLeft(2, '0'));
							}
							if (CVM.Orders[nIndex].RawData[i].Length == 46)
							{
								szTemp.Append(CVM.Orders[nIndex].RawData[i][43].ToString().PadLeft(2, '0'));
								szTemp.Append("-" + CVM.Orders[nIndex].RawData[i][44].ToString().PadLeft(2, '0'));
							}
							szTemp.AppendLine();
						}
						szTemp.AppendLine("Changed = " + CVM.Orders[nIndex].RawDataChanged.ToString() + " ");
						szTemp.AppendLine();

						szTemp.AppendLine("Order Number = " + CVM.Orders[nIndex].OrderNumber);
						szTemp.AppendLine("Order Status = " + CVM.Orders[nIndex].OrderStatus.ToString());
							
						szTemp.AppendLine("RAW ITEM DATA: RawItemCount=" + CVM.Orders[nIndex].RawItemCount.ToString() + " (zero based)");
						// The header spacing matches the pads below: 3-wide quantity plus space,
						// 20-wide text, then 10-wide columns and a 5-wide destination.
						szTemp.AppendLine("Qty Description          Color      Type       Sign       Dest");
						for (i = 0; i <= CVM.Orders[nIndex].RawItemCount; i++)
						{
                            szTemp.Append(CVM.Orders[nIndex].RawItemQty[i].PadLeft(3) + " ");
                            szTemp.Append(CVM.Orders[nIndex].RawItemText[i].PadRight(20) + " ");
                            szTemp.Append(CVM.Colors.GetColorName(CVM.Orders[nIndex].RawItemColor[i]).PadRight(10) + " ");
                            szTemp.Append(CVM.Orders[nIndex].RawItemType[i].ToString().PadRight(10) + " ");
                            szTemp.Append(CVM.Orders[nIndex].RawItemSign[i].ToString().PadRight(10) + " ");
                            szTemp.Append(CVM.Orders[nIndex].RawItemDest[i].PadRight(5) + " ");
							szTemp.AppendLine();
						}
						szTemp.AppendLine();

						szTemp.AppendLine("FORMATTED ITEM DATA: ItemCount=" + CVM.Orders[nIndex].ItemCount.ToString() + " (zero based)");
						szTemp.AppendLine("Qty Description          Color      Type       Sign       Dest");
						for (i = 0; i <= CVM.Orders[nIndex].ItemCount; i++)
						{
                            szTemp.Append(CVM.Orders[nIndex].ItemQty[i].PadLeft(3) + " ");
                            szTemp.Append(CVM.Orders[nIndex].ItemText[i].PadRight(20) + " ");
                            szTemp.Append(CVM.Colors.GetColorName(CVM.Orders[nIndex].ItemColor[i]).PadRight(10) + " ");
                            szTemp.Append(CVM.Orders[nIndex].ItemType[i].ToString().PadRight(10) + " ");
                            szTemp.Append(CVM.Orders[nIndex].ItemSign[i].ToString().PadRight(10) + " ");
                            szTemp.Append(CVM.Orders[nIndex].RawItemDest[i].PadRight(5) + " ");	
							szTemp.AppendLine();
						}
						szTemp.AppendLine();
					}
				
					// TELBEVEX402 has no fixed layout, so each raw line is dumped whole as hex.
					// For example, bytes 0x02 and 0x31 give "02-31".
					if (CVM.Orders[nIndex].RawDataType == "TELBEVEX402") 
					{
						szTemp.Append("RAW DATA: " + "RawDataCount=" + CVM.Orders[nIndex].RawDataCount.ToString() + " (zero based)");
						szTemp.Append("\r\n");
						for (i = 0; i <= CVM.Orders[nIndex].RawDataCount; i++)
						{
							// TELBEVEX402 raw lines are dumped whole as hex, whatever their length.
							szTemp.Append(BitConverter.ToString(CVM.Orders[nIndex].RawData[i], 0, CVM.Orders[nIndex].RawData[i].Length));
							szTemp.Append("\r\n");
						}
						szTemp.Append("Changed=" + CVM.Orders[nIndex].RawDataChanged.ToString() + " ");
						szTemp.Append("\r\n");
						szTemp.Append("\r\n");

						szTemp.Append("RAW ITEM DATA: " + "RawItemCount=" + CVM.Orders[nIndex].RawItemCount.ToString() + " (zero based)");
						szTemp.Append("\r\n");
						for (i = 0; i <= CVM.Orders[nIndex].RawItemCount; i++)
						{
							try
							{
                                szTemp.Append(CVM.Orders[nIndex].RawItemQty[i] + " ");
                                szTemp.Append(CVM.Orders[nIndex].RawItemText[i] + " ");
                                szTemp.Append(CVM.Orders[nIndex].RawItemTextAlt[i] + " ");
                                szTemp.Append(CVM.Colors.GetColorName(CVM.Orders[nIndex].RawItemColor[i]).PadRight(10) + " ");
                                // Two priorities are shown side by side: the one stored with the
                                // raw item and the one computed from it. This lets you check the
                                // conversion.
                                szTemp.Append("TELBEVEXPackingOrder=" + CVM.Orders[nIndex].Raw_Item_Priority[i] + " ");
                                szTemp.Append("CalcPriority#fromTELBEVEX#=" + CVM.Orders[nIndex].RawItemPriority[i].ToString() + " ");
                                szTemp.Append("RawItemID=" + CVM.Orders[nIndex].RawItemID[i] + " ");
							}
							catch
							{
								szTemp.Append(" Bad Data");
							}
							szTemp.Append("\r\n");
						}
						szTemp.Append("\r\n");

						szTemp.Append("FORMATTED ITEM DATA: " + "ItemCount=" + CVM.Orders[nIndex].ItemCount.ToString() + " (zero based)");
						szTemp.Append("\r\n");
						for (i = 0; i <= CVM.Orders[nIndex].ItemCount; i++)
						{
							try
							{
                                szTemp.Append(CVM.Orders[nIndex].ItemQty[i] + " ");
                                szTemp.Append(CVM.Orders[nIndex].ItemText[i] + " ");
                                szTemp.Append(CVM.Orders[nIndex].ItemTextAlt[i] + " ");
                                szTemp.Append(CVM.Orders[nIndex].ItemPriority[i] + " ");
                                szTemp.Append(CVM.Colors.GetColorName(CVM.Orders[nIndex].ItemColor[i]).PadRight(10) + " ");
                                szTemp.Append("RawItemSourceLine=" + CVM.Orders[nIndex].ItemsPositionInRawItems[i] + " ");
							}
							catch
							{
								szTemp.Append(" Bad Data");
							}
							szTemp.Append("\r\n");
						}
						szTemp.Append("\r\n");
						szTemp.AppendLine("Order Number = " + CVM.Orders[nIndex].OrderNumber);
						szTemp.AppendLine("Table Number = " + CVM.Orders[nIndex].Table_Number);
						szTemp.AppendLine("Check Number = " + CVM.Orders[nIndex].Check_Number);
						szTemp.Append("\r\n");
						szTemp.AppendLine("Order Status = " + CVM.Orders[nIndex].OrderStatus);
						// The local and POS start and completion times are printed with their
						// default ToString, in the current culture's format.
						szTemp.AppendLine("Local Time Started = " + CVM.Orders[nIndex].LocalTimeStarted.ToString());
						szTemp.AppendLine("Local Time Completed = " + CVM.Orders[nIndex].LocalTimeCompleted.ToString());
						szTemp.AppendLine("POS Time Started = " + CVM.Orders[nIndex].POSTimeStarted.ToString());
						szTemp.AppendLine("POS Time Completed = " + CVM.Orders[nIndex].POSTimeCompleted.ToString());
						szTemp.AppendLine();
						szTemp.Append("\r\n");
					}

					

				}

				// The text box is replaced in one assignment, after the whole text is built. A
				// failure part-way therefore never leaves half an order on screen.
				textBox1.Text = szTemp.ToString();

			}
			catch{}		
		}


        /// <summary>
        /// Refreshes the memory labels every 500 ms. VirtualMemStats fills both totals through ref,
        /// and Used is their difference. Each is divided by 1,000,000, so 32,000,000 available and
        /// 12,500,000 free show as 32.00, 12.50 and 19.50 Meg.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
		{
			ulong totAvail = 0;
			ulong totFree = 0;

			API_Memory.VirtualMemStats( ref totAvail, ref totFree );

            labelMemAvail.Text = string.Format("Avail - {0:#0.00} Meg", (Single)totAvail / 1000000);
            labelMemFree.Text = string.Format("Free - {0:#0.00} Meg", (Single)totFree / 1000000);
            // Avail minus Free is computed as ulong before the cast. If Free were larger, the
            // result would wrap around to a huge number instead of going negative.
            labelMemUsed.Text = string.Format("Used - {0:#0.00} Meg", (Single)(totAvail - totFree) / 1000000);
		}


        private void button5_Click(object sender, EventArgs e)
        {
            ShowGeneralInfo();
        }

        /// <summary>
        /// Builds a settings and network summary and replaces the text box with it. There is no try
        /// here, so any exception from the CVM objects leaves this method with the text box
        /// unchanged.
        /// </summary>
        private void ShowGeneralInfo()
        {
            StringBuilder szTemp = new StringBuilder();
            szTemp.AppendLine("Platform Type = " + API_PlatformType.GetPlatform().ToString());
            szTemp.AppendLine("Application Path = " + CVM.Options.AppPath);
            szTemp.AppendLine("Thumb Drive Path = " + CVM.Options.CEThumbDrivePath);
            szTemp.AppendLine("Demo Mode = " + CVM.DemoMode);
            szTemp.AppendLine("Store Number = " + CVM.Options.StoreNumber);
            szTemp.AppendLine("Store Type = " + CVM.Options.StoreType);
            szTemp.AppendLine("IP of Server = " + CVM.Options.IPofServerWithoutCVMUtility);
            szTemp.AppendLine("StaffingLevel = " + CVM.Options.StaffingLevel);
            szTemp.AppendLine();

            // The header prints Length - 1 as the maximum, so an array of 10 entries reads "Max.
            // 9". The loop then walks every entry but prints a row only for connected devices.
            szTemp.AppendLine("Connected Devices - Max. " + (CVM.DetectCVMs.ConnectedDevices.Length - 1).ToString());
            szTemp.AppendLine("On-Line Group  Device  Name     IP Address      Port  Version                  FuncAs  Span  POSType         ProdExpo ProdFunc MonitorName");
            for (int i = 0; i < CVM.DetectCVMs.ConnectedDevices.GetLength(0); i++)
            {

                bool bConnected = CVM.DetectCVMs.ConnectedDevices[i].Connected;
                // A space is put in front of each value before padding, so even a value that fills
                // its column stays separated from the one before it.
                string sGroup = " " + CVM.DetectCVMs.ConnectedDevices[i].NetworkGroupID;
                string sDevice = " " + CVM.DetectCVMs.ConnectedDevices[i].DeviceID;
                string sName = " " + CVM.DetectCVMs.ConnectedDevices[i].DeviceName;
                string sIP = " " + CVM.DetectCVMs.ConnectedDevices[i].IP;
                string sPort = " " + CVM.DetectCVMs.ConnectedDevices[i].Port;
                string sVersion = " " + CVM.DetectCVMs.ConnectedDevices[i].Version;
                string sFuncAs = " " + CVM.DetectCVMs.ConnectedDevices[i].FuncAs;
                string sSpanLetter = " " + CVM.DetectCVMs.ConnectedDevices[i].SpanLetter;
                string sPOSType = " " + CVM.DetectCVMs.ConnectedDevices[i].POSType;
                string sProdExpo = " " + CVM.DetectCVMs.ConnectedDevices[i].ProdExpo;
                string sProdFunc = " " + CVM.DetectCVMs.ConnectedDevices[i].ProdFunc;
                string sMonitorName = " " + CVM.DetectCVMs.ConnectedDevices[i].MonitorName;

                if (bConnected)
                {
                    // The span letter is not padded. It is followed by four fixed spaces, and the
                    // POS type column by three, so the row lines up with the header only while the
                    // span letter is one character.
                    szTemp.AppendLine(bConnected.ToString().PadRight(8, ' ') + sGroup.PadRight(7, ' ') + sDevice.PadRight(7, ' ') + sName.PadRight(9, ' ') + sIP.PadRight(16, ' ') + sPort.PadRight(6, ' ') + sVersion.PadRight(25, ' ') + sFuncAs.PadRight(8, ' ') + sSpanLetter + "    " + sPOSType.PadRight(13, ' ') + "   " + sProdExpo.PadRight(9, ' ') + sProdFunc.PadRight(9, ' ') + sMonitorName);
                }
            }


            szTemp.AppendLine();
            szTemp.AppendLine("CVMUtility Server and BackupServer");
			// The main and backup utility entries are printed with the same column layout as
			// connected devices, but always, whether connected or not, and without a monitor name.
			bool bTmpConnected = CVM.DetectCVMs.MainUtility.Connected;
			string sTmpGroup = " " + CVM.DetectCVMs.MainUtility.NetworkGroupID;
			string sTmpDevice = " " + CVM.DetectCVMs.MainUtility.DeviceID;
			string sTmpName = " " + CVM.DetectCVMs.MainUtility.DeviceName;
			string sTmpIP = " " + CVM.DetectCVMs.MainUtility.IP;
			string sTmpPort = " " + CVM.DetectCVMs.MainUtility.Port;
			string sTmpVersion = " " + CVM.DetectCVMs.MainUtility.Version;
			string sTmpFuncAs = " " + CVM.DetectCVMs.MainUtility.FuncAs;
			string sTmpSpanLetter = " " + CVM.DetectCVMs.MainUtility.SpanLetter;
			string sTmpPOSType = " " + CVM.DetectCVMs.MainUtility.POSType;
			string sTmpProdExpo = " " + CVM.DetectCVMs.MainUtility.ProdExpo;
			string sTmpProdFunc = " " + CVM.DetectCVMs.MainUtility.ProdFunc;
            szTemp.AppendLine(bTmpConnected.ToString().PadRight(8, ' ') + sTmpGroup.PadRight(7, ' ') + sTmpDevice.PadRight(7, ' ') + sTmpName.PadRight(9, ' ') + sTmpIP.PadRight(16, ' ') + sTmpPort.PadRight(6, ' ') + sTmpVersion.PadRight(25, ' ') + sTmpFuncAs.PadRight(8, ' ') + sTmpSpanLetter + "    " + sTmpPOSType.PadRight(13, ' ') + "   " + sTmpProdExpo.PadRight(9, ' ') + sTmpProdFunc);
			bTmpConnected = CVM.DetectCVMs.BackupUtility.Connected;
			sTmpGroup = " " + CVM.DetectCVMs.BackupUtility.NetworkGroupID;
			sTmpDevice = " " + CVM.DetectCVMs.BackupUtility.DeviceID;
			sTmpName = " " + CVM.DetectCVMs.BackupUtility.DeviceName;
			sTmpIP = " " + CVM.DetectCVMs.BackupUtility.IP;
			sTmpPort = " " + CVM.DetectCVMs.BackupUtility.Port;
			sTmpVersion = " " + CVM.DetectCVMs.BackupUtility.Version;
			sTmpFuncAs = " " + CVM.DetectCVMs.BackupUtility.FuncAs;
			sTmpSpanLetter = " " + CVM.DetectCVMs.BackupUtility.SpanLetter;
			sTmpPOSType = " " + CVM.DetectCVMs.BackupUtility.POSType;
			sTmpProdExpo = " " + CVM.DetectCVMs.BackupUtility.ProdExpo;
			sTmpProdFunc = " " + CVM.DetectCVMs.BackupUtility.ProdFunc;
            szTemp.AppendLine(bTmpConnected.ToString().PadRight(8, ' ') + sTmpGroup.PadRight(7, ' ') + sTmpDevice.PadRight(7, ' ') + sTmpName.PadRight(9, ' ') + sTmpIP.PadRight(16, ' ') + sTmpPort.PadRight(6, ' ') + sTmpVersion.PadRight(25, ' ') + sTmpFuncAs.PadRight(8, ' ') + sTmpSpanLetter + "    " + sTmpPOSType.PadRight(13, ' ') + "   " + sTmpProdExpo.PadRight(9, ' ') + sTmpProdFunc);

            szTemp.AppendLine("Item Timing enabled: " + CVM.Options.UseItemTiming);
            szTemp.AppendLine("Active Server is: " + CVM.DetectCVMs.ActiveServer.ToString());

            szTemp.AppendLine();

            string myValues = "";
            myValues = "ReDir Table =   ";
            // Each redirect entry is zero-padded to two digits and comma-separated, with no comma
            // after the last. Example: 1, 12, 3 gives "01,12,03".
            for (int i = 0; i < CVM.ReDirTable.Length; i++)
            {
                myValues += CVM.ReDirTable.CurrentReDir[i].ToString().PadLeft(2, '0');
                if (i != CVM.ReDirTable.Length-1) myValues += ",";
            }
            szTemp.AppendLine(myValues);

            myValues = "Pending ReDir = ";
            for (int i = 0; i < CVM.ReDirTable.Length; i++)
            {
                myValues += CVM.ReDirTable.PendingReDir[i].ToString().PadLeft(2, '0');
                if (i != CVM.ReDirTable.Length - 1) myValues += ",";
            }
            szTemp.AppendLine(myValues);

            szTemp.AppendLine();

            szTemp.AppendLine("NetworkInQueue = " + superRx.NetworkInQueue.Count);
            szTemp.AppendLine("NetworkOutQueue = " + superTx.NetworkOutQueue.Count);
            szTemp.AppendLine();

            // OrderCount is the last used position, so the count is one more; -1 with no orders
            // prints 0, and the loop below then prints no order lines.
            szTemp.AppendLine("Number Of Orders = " + (CVM.Orders.OrderCount + 1));
            szTemp.AppendLine("MaxNumber Of Orders = " + CVM.Orders.Capacity);
            for (int i = 0; i <= CVM.Orders.OrderCount; i++)
            {
                // RawDataCount is also a last index, so 0 means one line.
                szTemp.AppendLine(CVM.Orders[i].OrderNumber + " - " + (CVM.Orders[i].RawDataCount + 1) + " Lines");
            }

            szTemp.AppendLine();

            szTemp.AppendLine("LOAD BALANCING THIS SCREEN");
            szTemp.AppendLine("Load Ratio: " + CVM.Orders.Load_Ratio);
            szTemp.Append("Order Numbers: ");
            // Every load-balancing order number gets ", " after it, including the last, so a list
            // of 5 and 9 prints "5, 9, ".
            for (int i = 0; i < CVM.Orders.Load_OrderList.Count; i++)
            {
                szTemp.Append(CVM.Orders.Load_OrderList[i] + ", ");
            }
            szTemp.AppendLine();
            szTemp.AppendLine();
            szTemp.AppendLine("LOAD BALANCING PARTNER SCREEN");
            szTemp.AppendLine("Load Ratio: " + CVM.Orders.Load_Ratio_For_Partner);
            szTemp.Append("Order Numbers: ");
            for (int i = 0; i < CVM.Orders.Load_OrderList_For_Partner.Count; i++)
            {
                szTemp.Append(CVM.Orders.Load_OrderList_For_Partner[i] + ", ");
            }
            szTemp.AppendLine();

            textBox1.Text = szTemp.ToString();
        }


		private void button6_Click(object sender, System.EventArgs e)
		{
			ShowHideColors();
		}
 
        /// <summary>
        /// Toggles color list views. If any control named "CVMColorListViewControl" is already on
        /// the form, each one is shown or hidden and nothing new is created. Otherwise three new
        /// views are added.
        /// </summary>
        private void ShowHideColors()
		{
			bool bShow = true;
			//Toggle all showing List Box Controls
			foreach (Control control in this.Controls)
			{
				if(control.Name == "CVMColorListViewControl")
				{
					bShow = false;
					if(control.Visible == true)
					{
						control.Visible = false;
					}
					else
					{
						control.Visible = true;
					}
				}
			}

			//Show
			if(bShow == true)
			{
				// The three views sit side by side at Left 0, 200 and 400, and each is brought to
				// the front so it covers the text box. Their sources are all colors, known colors
				// and system colors.
				ClassColorListView colorListView1 = new ClassColorListView(CVM.Colors.AllColorNames, CVM.Colors.AllColorIndexes, CVM.Colors.AllColors);
				colorListView1.Left = 0;
				this.Controls.Add(colorListView1);
				colorListView1.BringToFront();

				ClassColorListView colorListView2 = new ClassColorListView(CVM.Colors.GetKnownColorNames(), CVM.Colors.GetKnownColorIndexes(), CVM.Colors.GetKnownColors());
				colorListView2.Left = 200;
				this.Controls.Add(colorListView2);
				colorListView2.BringToFront();

				ClassColorListView colorListView3 = new ClassColorListView(CVM.Colors.GetSystemColorNames(), CVM.Colors.GetSystemColorIndexes(), CVM.Colors.GetSystemColors());
				colorListView3.Left = 400;
				this.Controls.Add(colorListView3);
				colorListView3.BringToFront();
			}
		}


		/// <summary>
		/// Replaces the text box with screen, main-form and bitmap sizes, then a dump of the
		/// adapter-info bytes. Each += reassigns the whole Text, so the box is rebuilt once for
		/// every appended line.
		/// </summary>
		private void button7_Click(object sender, EventArgs e)
		{
			textBox1.Text = "";
			textBox1.Text += "WorkingArea Width = " + Screen.PrimaryScreen.WorkingArea.Width.ToString() + "\r\n";
			textBox1.Text += "WorkingArea Height = " + Screen.PrimaryScreen.WorkingArea.Height.ToString() + "\r\n";
			textBox1.Text += "\r\n";
			textBox1.Text += "Bounds Width = " + Screen.PrimaryScreen.Bounds.Width.ToString() + "\r\n";
			textBox1.Text += "Bounds Height = " + Screen.PrimaryScreen.Bounds.Height.ToString() + "\r\n";
			textBox1.Text += "\r\n";
			textBox1.Text += "Form Width = " + CVM.CVMMainForm.Width.ToString() + "\r\n";
			textBox1.Text += "Form Height = " + CVM.CVMMainForm.Height.ToString() + "\r\n";
			textBox1.Text += "Form Top = " + CVM.CVMMainForm.Top.ToString() + "\r\n";
			textBox1.Text += "Form Left = " + CVM.CVMMainForm.Left.ToString() + "\r\n";
			textBox1.Text += "\r\n";
			textBox1.Text += "Form Client Width = " + CVM.CVMMainForm.ClientRectangle.Width.ToString() + "\r\n";
			textBox1.Text += "Form Client Height = " + CVM.CVMMainForm.ClientRectangle.Height.ToString() + "\r\n";
			textBox1.Text += "Form Client Top = " + CVM.CVMMainForm.ClientRectangle.Top.ToString() + "\r\n";
			textBox1.Text += "Form Client Left = " + CVM.CVMMainForm.ClientRectangle.Left.ToString() + "\r\n";
			textBox1.Text += "\r\n";
			textBox1.Text += "Bitmap Width = " + CVM.CVMMainForm.MainFormBitmap.Width.ToString() + "\r\n";
			textBox1.Text += "Bitmap Height = " + CVM.CVMMainForm.MainFormBitmap.Height.ToString() + "\r\n";


			byte[] myMAC = API_GetMacAddress.GetAdapterInfo();
			// The byte array is read as blocks of 640 bytes. Integer division drops any remainder,
			// so 1,300 bytes give Num 2 and the last 20 bytes are never read as a block.
			int Num = myMAC.Length/640;
			textBox1.Text += myMAC.Length.ToString() + "\r\n";
			textBox1.Text += "Num = " + Num.ToString() + "\r\n";

			// The whole array is also shown as text using the default encoding, unprintable bytes
			// included.
			textBox1.Text += System.Text.Encoding.Default.GetString(myMAC, 0, myMAC.Length) + "\r\n";

			// This read needs at least 447 bytes (offset 432 plus 15); a shorter array makes
			// GetString throw, and nothing here catches it.
			string mymac = System.Text.Encoding.Default.GetString(myMAC, 432, 15);
			string szMAC;
			szMAC = mymac.TrimEnd(new Char[] { '\0' });
			for (int i = 0; i < Num; i++)
			{
				// Block i is read 15 bytes at offset i * 640 + 432, so block 1 starts at 1072.
				// Trailing NUL characters are trimmed before the value is printed.
				mymac = System.Text.Encoding.Default.GetString(myMAC, i * 640 + 432, 15);
				szMAC = mymac.TrimEnd(new Char[] { '\0' });
				textBox1.Text += " " + szMAC + "\r\n";
			}
		}

        /// <summary>
        /// Lists the active and bumped order positions from GetOrderPointerLists, each list after
        /// its count padded to three characters, and replaces the text box with the result.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            StringBuilder szTemp = new StringBuilder();

            orderpointerlist myList = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);

            int MyMax = myList.activeMatching.Length;
            szTemp.Append(MyMax.ToString().PadLeft(3, ' ') + "-Order Indexes: ");
            for (int i = 0; i < MyMax; i++)
            {
                szTemp.Append(myList.activeMatching[i].ToString() + ',');
            }
            // This removes the comma after the last index. Example: active 4 and 7 give "  2-Order
            // Indexes: 4,7". With an empty list it removes the space after the colon instead,
            // giving "  0-Order Indexes:".
            szTemp.Remove(szTemp.Length-1, 1);
            szTemp.Append("\r\n");
            szTemp.Append("\r\n");


            MyMax = myList.bumpedMatching.Length;
            szTemp.Append(MyMax.ToString().PadLeft(3, ' ') + "-Bumped Indexes: ");
            for (int i = 0; i < MyMax; i++)
            {
                szTemp.Append(myList.bumpedMatching[i].ToString() + ',');
            }
            szTemp.Remove(szTemp.Length-1, 1);
            szTemp.Append("\r\n");
            szTemp.Append("\r\n");

            textBox1.Text = szTemp.ToString();
        }

        /// <summary>
        /// Shows the main form's current display index, then, on span screens, both span exclude
        /// lists. Each section has its own try, so one failure does not stop the others.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            StringBuilder szTemp;
            IndexContainer workingIndex;
            int count, i;


            // Display the Main Form's Index:
            //--------------------------------------
            try
            {
                szTemp = new StringBuilder();

                workingIndex = CVMForm.Mode.CurrentIndex;
                // The index Count is a last position, so Count + 1 rows are printed and numbered
                // from 1. With Count -1 only the headers are shown.
                count = workingIndex.Count + 1;
               
                szTemp.Append("Form Index:  Count=" + count.ToString());
                szTemp.Append("\r\n");
                szTemp.Append("Count Pos  Start End   Cont    Type      Color      Ln Px Hd Ft OrderID  Order#");
                szTemp.Append("\r\n");
                for (i = 0; i < count; i++)
                {
                    szTemp.Append((i + 1).ToString().PadRight(6, ' '));
                    szTemp.Append(workingIndex.Entry[i].OrderPos.ToString().PadRight(5, ' '));
                    szTemp.Append(workingIndex.Entry[i].StartItem.ToString().PadRight(6, ' '));
                    szTemp.Append(workingIndex.Entry[i].EndItem.ToString().PadRight(6, ' '));
                    szTemp.Append(workingIndex.Entry[i].Continued.ToString().PadRight(8, ' '));
                    szTemp.Append(workingIndex.Entry[i].Type.ToString().PadRight(10, ' '));

                    // The color name is padded to 10, cut to 10 and then padded to 11. Every name,
                    // however long, takes exactly 10 characters plus a space.
                    szTemp.Append(CVM.Colors.GetColorName(workingIndex.Entry[i].StatusBoxFillColor).PadRight(10, ' ').Substring(0, 10).PadRight(11, ' '));
                    szTemp.Append(workingIndex.Entry[i].LinesPerPanel.ToString().PadRight(3, ' '));
                    szTemp.Append(workingIndex.Entry[i].PixelsPerLine.ToString().PadRight(3, ' '));
                    szTemp.Append(workingIndex.Entry[i].HeaderCount.ToString().PadRight(3, ' '));
                    szTemp.Append(workingIndex.Entry[i].FooterCount.ToString().PadRight(3, ' '));
                    // An entry with OrderPos -1 is not tied to an order, so the OrderID and order
                    // number columns are left off and no lookup into CVM.Orders is made.
                    if (workingIndex.Entry[i].OrderPos > -1)
                    {
                        szTemp.Append(CVM.Orders[workingIndex.Entry[i].OrderPos].OrderID.PadRight(9, ' '));
                        szTemp.Append(CVM.Orders[workingIndex.Entry[i].OrderPos].OrderNumber.PadRight(6, ' '));
                    }
                    szTemp.Append("\r\n");
                }

                // This first section replaces the text box; the span sections below append with
                // +=. If this section fails, the span lists are appended to whatever the box
                // already held.
                textBox1.Text = szTemp.ToString();
            }
            catch { }


            // Display the Span Incoming Exclude List:
            //--------------------------------------
            if (CVM.Options.SpanLetter > 0) //is This Span??
            {
                try
                {
                    szTemp = new StringBuilder();

                    ExcludeContainer workingExcludeList;
                    workingExcludeList = CVMForm.MySpan.IncomingExcludeList;
                    count = workingExcludeList.Count + 1;
                           
                    szTemp.Append("\r\n");
                    szTemp.Append("Span Incoming Exclude List:  Count=" + count.ToString());
                    szTemp.Append("\r\n");
                    szTemp.Append("Count OrderID  Order# Start End POSTime");
                    szTemp.Append("\r\n");

                    // The exclude list's Count is a last index, so the loop uses <= and prints
                    // Count + 1 rows, matching the count in the title line.
                    for (i = 0; i <= workingExcludeList.Count; i++)
                    {
                        szTemp.Append((i + 1).ToString().PadRight(6, ' '));
                        szTemp.Append(workingExcludeList.Entry[i].OrderID.ToString().PadRight(9, ' '));
                        szTemp.Append(workingExcludeList.Entry[i].OrderNumber.ToString().PadRight(7, ' '));
                        szTemp.Append(workingExcludeList.Entry[i].StartItem.ToString().PadRight(6, ' '));
                        szTemp.Append(workingExcludeList.Entry[i].EndItem.ToString().PadRight(4, ' '));
                        szTemp.Append(workingExcludeList.Entry[i].POSTimeStamp.ToString());
                        szTemp.Append("\r\n");
                    }

                    textBox1.Text += szTemp.ToString();
                }
                catch { }
            }


            // Display the Span Exclude List:
            //--------------------------------------
            if (CVM.Options.SpanLetter > 0) //is This Span??
            {
                try
                {
                    szTemp = new StringBuilder();

                    ExcludeContainer workingExcludeList;
                    // This section has the same layout as the incoming list above but reads
                    // MySpan.ExcludeList, and its text goes after that list.
                    workingExcludeList = CVMForm.MySpan.ExcludeList;
                    count = workingExcludeList.Count + 1;

                    szTemp.Append("\r\n");
                    szTemp.Append("Span Exclude List:  Count=" + count.ToString());
                    szTemp.Append("\r\n");
                    szTemp.Append("Count OrderID  Order# Start End POSTime");
                    szTemp.Append("\r\n");

                    for (i = 0; i <= workingExcludeList.Count; i++)
                    {
                        szTemp.Append((i + 1).ToString().PadRight(6, ' '));
                        szTemp.Append(workingExcludeList.Entry[i].OrderID.ToString().PadRight(9, ' '));
                        szTemp.Append(workingExcludeList.Entry[i].OrderNumber.ToString().PadRight(7, ' '));
                        szTemp.Append(workingExcludeList.Entry[i].StartItem.ToString().PadRight(6, ' '));
                        szTemp.Append(workingExcludeList.Entry[i].EndItem.ToString().PadRight(4, ' '));
                        szTemp.Append(workingExcludeList.Entry[i].POSTimeStamp.ToString());
                        szTemp.Append("\r\n");
                    }

                    textBox1.Text += szTemp.ToString();
                }
                catch { }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            //Speed Info
        }        
    }
}
