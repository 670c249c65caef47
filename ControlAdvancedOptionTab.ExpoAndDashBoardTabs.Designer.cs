using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{
    public partial class ControlAdvancedOptionTab : System.Windows.Forms.UserControl
    {
        private void InitializeComponentPart4()
        {
            this.label_PrinterIP2.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_PrinterIP2.Location = new System.Drawing.Point(32, 136);
            this.label_PrinterIP2.Name = "label_PrinterIP2";
            this.label_PrinterIP2.Size = new System.Drawing.Size(96, 16);
            this.label_PrinterIP2.Text = "IP";
            // 
            // label_Printer
            // 
            this.label_Printer.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_Printer.Location = new System.Drawing.Point(16, 28);
            this.label_Printer.Name = "label_Printer";
            this.label_Printer.Size = new System.Drawing.Size(112, 16);
            this.label_Printer.Text = "Printer";
            // 
            // checkBox_PrintOrderStatus
            // 
            this.checkBox_PrintOrderStatus.Location = new System.Drawing.Point(280, 188);
            this.checkBox_PrintOrderStatus.Name = "checkBox_PrintOrderStatus";
            this.checkBox_PrintOrderStatus.Size = new System.Drawing.Size(229, 18);
            this.checkBox_PrintOrderStatus.TabIndex = 207;
            this.checkBox_PrintOrderStatus.Text = "Print Order Status";
            this.checkBox_PrintOrderStatus.CheckStateChanged += new System.EventHandler(this.checkBox_PrintOrderStatus_CheckStateChanged);
            // 
            // checkBox_PrintChitForEachClient
            // 
            this.checkBox_PrintChitForEachClient.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_PrintChitForEachClient.Location = new System.Drawing.Point(280, 153);
            this.checkBox_PrintChitForEachClient.Name = "checkBox_PrintChitForEachClient";
            this.checkBox_PrintChitForEachClient.Size = new System.Drawing.Size(192, 16);
            this.checkBox_PrintChitForEachClient.TabIndex = 195;
            this.checkBox_PrintChitForEachClient.Text = "Print chit for each client";
            this.checkBox_PrintChitForEachClient.CheckStateChanged += new System.EventHandler(this.checkBox_PrintChitForEachClient_CheckStateChanged);
            // 
            // checkBox_PrintDeliveryInfo
            // 
            this.checkBox_PrintDeliveryInfo.Location = new System.Drawing.Point(280, 377);
            this.checkBox_PrintDeliveryInfo.Name = "checkBox_PrintDeliveryInfo";
            this.checkBox_PrintDeliveryInfo.Size = new System.Drawing.Size(229, 18);
            this.checkBox_PrintDeliveryInfo.TabIndex = 183;
            this.checkBox_PrintDeliveryInfo.Text = "Print Delivery Info";
            this.checkBox_PrintDeliveryInfo.CheckStateChanged += new System.EventHandler(this.checkBox_PrintDeliveryInfo_CheckStateChanged);
            // 
            // checkBox_PrintCustomerName
            // 
            this.checkBox_PrintCustomerName.Location = new System.Drawing.Point(280, 360);
            this.checkBox_PrintCustomerName.Name = "checkBox_PrintCustomerName";
            this.checkBox_PrintCustomerName.Size = new System.Drawing.Size(229, 18);
            this.checkBox_PrintCustomerName.TabIndex = 182;
            this.checkBox_PrintCustomerName.Text = "Print Customer Name";
            this.checkBox_PrintCustomerName.CheckStateChanged += new System.EventHandler(this.checkBox_PrintCustomerName_CheckStateChanged);
            // 
            // checkBox_PrintOnOrderReceived
            // 
            this.checkBox_PrintOnOrderReceived.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_PrintOnOrderReceived.Location = new System.Drawing.Point(280, 24);
            this.checkBox_PrintOnOrderReceived.Name = "checkBox_PrintOnOrderReceived";
            this.checkBox_PrintOnOrderReceived.Size = new System.Drawing.Size(224, 16);
            this.checkBox_PrintOnOrderReceived.TabIndex = 170;
            this.checkBox_PrintOnOrderReceived.Text = "Print on order received";
            this.checkBox_PrintOnOrderReceived.CheckStateChanged += new System.EventHandler(this.checkBox_PrintOnOrderReceived_CheckStateChanged);
            // 
            // checkBox_PrintRemarkAtBottom
            // 
            this.checkBox_PrintRemarkAtBottom.Location = new System.Drawing.Point(294, 338);
            this.checkBox_PrintRemarkAtBottom.Name = "checkBox_PrintRemarkAtBottom";
            this.checkBox_PrintRemarkAtBottom.Size = new System.Drawing.Size(210, 18);
            this.checkBox_PrintRemarkAtBottom.TabIndex = 158;
            this.checkBox_PrintRemarkAtBottom.Text = "at bottom of chit";
            this.checkBox_PrintRemarkAtBottom.CheckStateChanged += new System.EventHandler(this.checkBox_PrintRemarkAtBottom_CheckStateChanged);
            // 
            // checkBox_PrintRemark
            // 
            this.checkBox_PrintRemark.Location = new System.Drawing.Point(280, 316);
            this.checkBox_PrintRemark.Name = "checkBox_PrintRemark";
            this.checkBox_PrintRemark.Size = new System.Drawing.Size(229, 18);
            this.checkBox_PrintRemark.TabIndex = 157;
            this.checkBox_PrintRemark.Text = "Print Remark";
            this.checkBox_PrintRemark.CheckStateChanged += new System.EventHandler(this.checkBox_PrintRemark_CheckStateChanged);
            // 
            // checkBox_PrintServerName
            // 
            this.checkBox_PrintServerName.Location = new System.Drawing.Point(280, 204);
            this.checkBox_PrintServerName.Name = "checkBox_PrintServerName";
            this.checkBox_PrintServerName.Size = new System.Drawing.Size(229, 18);
            this.checkBox_PrintServerName.TabIndex = 156;
            this.checkBox_PrintServerName.Text = "Print Server Name";
            this.checkBox_PrintServerName.CheckStateChanged += new System.EventHandler(this.checkBox_PrintServerName_CheckStateChanged);
            // 
            // checkBox_PrintAltText
            // 
            this.checkBox_PrintAltText.Location = new System.Drawing.Point(280, 284);
            this.checkBox_PrintAltText.Name = "checkBox_PrintAltText";
            this.checkBox_PrintAltText.Size = new System.Drawing.Size(229, 18);
            this.checkBox_PrintAltText.TabIndex = 155;
            this.checkBox_PrintAltText.Text = "Print Alt Text";
            this.checkBox_PrintAltText.CheckStateChanged += new System.EventHandler(this.checkBox_PrintAltText_CheckStateChanged);
            // 
            // checkBox_PrintAmount
            // 
            this.checkBox_PrintAmount.Location = new System.Drawing.Point(280, 268);
            this.checkBox_PrintAmount.Name = "checkBox_PrintAmount";
            this.checkBox_PrintAmount.Size = new System.Drawing.Size(229, 18);
            this.checkBox_PrintAmount.TabIndex = 154;
            this.checkBox_PrintAmount.Text = "Print Amount";
            this.checkBox_PrintAmount.CheckStateChanged += new System.EventHandler(this.checkBox_PrintAmount_CheckStateChanged);
            // 
            // checkBox_PrintPaid
            // 
            this.checkBox_PrintPaid.Location = new System.Drawing.Point(280, 252);
            this.checkBox_PrintPaid.Name = "checkBox_PrintPaid";
            this.checkBox_PrintPaid.Size = new System.Drawing.Size(229, 18);
            this.checkBox_PrintPaid.TabIndex = 153;
            this.checkBox_PrintPaid.Text = "Print Paid";
            this.checkBox_PrintPaid.CheckStateChanged += new System.EventHandler(this.checkBox_PrintPaid_CheckStateChanged);
            // 
            // checkBox_PrintModeName
            // 
            this.checkBox_PrintModeName.Location = new System.Drawing.Point(280, 236);
            this.checkBox_PrintModeName.Name = "checkBox_PrintModeName";
            this.checkBox_PrintModeName.Size = new System.Drawing.Size(229, 18);
            this.checkBox_PrintModeName.TabIndex = 152;
            this.checkBox_PrintModeName.Text = "Print Mode Name";
            this.checkBox_PrintModeName.CheckStateChanged += new System.EventHandler(this.checkBox_PrintModeName_CheckStateChanged);
            // 
            // checkBox_PrintRevenueName
            // 
            this.checkBox_PrintRevenueName.Location = new System.Drawing.Point(280, 220);
            this.checkBox_PrintRevenueName.Name = "checkBox_PrintRevenueName";
            this.checkBox_PrintRevenueName.Size = new System.Drawing.Size(229, 18);
            this.checkBox_PrintRevenueName.TabIndex = 151;
            this.checkBox_PrintRevenueName.Text = "Print Revenue Name";
            this.checkBox_PrintRevenueName.CheckStateChanged += new System.EventHandler(this.checkBox_PrintRevenueName_CheckStateChanged);
            // 
            // checkBox_PrintClientSeatNumber
            // 
            this.checkBox_PrintClientSeatNumber.Location = new System.Drawing.Point(280, 300);
            this.checkBox_PrintClientSeatNumber.Name = "checkBox_PrintClientSeatNumber";
            this.checkBox_PrintClientSeatNumber.Size = new System.Drawing.Size(229, 18);
            this.checkBox_PrintClientSeatNumber.TabIndex = 139;
            this.checkBox_PrintClientSeatNumber.Text = "Print Client/Seat Number";
            this.checkBox_PrintClientSeatNumber.CheckStateChanged += new System.EventHandler(this.checkBox_PrintClientSeatNumber_CheckStateChanged);
            // 
            // checkBox_PrintChitForEachItem
            // 
            this.checkBox_PrintChitForEachItem.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_PrintChitForEachItem.Location = new System.Drawing.Point(280, 136);
            this.checkBox_PrintChitForEachItem.Name = "checkBox_PrintChitForEachItem";
            this.checkBox_PrintChitForEachItem.Size = new System.Drawing.Size(192, 16);
            this.checkBox_PrintChitForEachItem.TabIndex = 127;
            this.checkBox_PrintChitForEachItem.Text = "Print chit for each item";
            this.checkBox_PrintChitForEachItem.CheckStateChanged += new System.EventHandler(this.checkBox_PrintChitForEachItem_CheckStateChanged);
            // 
            // checkBox_ConditionalPrinting
            // 
            this.checkBox_ConditionalPrinting.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_ConditionalPrinting.Location = new System.Drawing.Point(280, 88);
            this.checkBox_ConditionalPrinting.Name = "checkBox_ConditionalPrinting";
            this.checkBox_ConditionalPrinting.Size = new System.Drawing.Size(192, 16);
            this.checkBox_ConditionalPrinting.TabIndex = 115;
            this.checkBox_ConditionalPrinting.Text = "Conditional Printing";
            this.checkBox_ConditionalPrinting.CheckStateChanged += new System.EventHandler(this.checkBox_ConditionalPrinting_CheckStateChanged);
            // 
            // textBox_ConditionalPrintingText
            // 
            this.textBox_ConditionalPrintingText.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.textBox_ConditionalPrintingText.Location = new System.Drawing.Point(306, 110);
            this.textBox_ConditionalPrintingText.Name = "textBox_ConditionalPrintingText";
            this.textBox_ConditionalPrintingText.Size = new System.Drawing.Size(184, 20);
            this.textBox_ConditionalPrintingText.TabIndex = 114;
            this.textBox_ConditionalPrintingText.TextChanged += new System.EventHandler(this.textBox_ConditionalPrintingText_TextChanged);
            // 
            // label_FeedCut
            // 
            this.label_FeedCut.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_FeedCut.Location = new System.Drawing.Point(32, 372);
            this.label_FeedCut.Name = "label_FeedCut";
            this.label_FeedCut.Size = new System.Drawing.Size(112, 16);
            this.label_FeedCut.Text = "Feed and Cut";
            // 
            // checkBox_PrintChitOnFire
            // 
            this.checkBox_PrintChitOnFire.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_PrintChitOnFire.Location = new System.Drawing.Point(280, 56);
            this.checkBox_PrintChitOnFire.Name = "checkBox_PrintChitOnFire";
            this.checkBox_PrintChitOnFire.Size = new System.Drawing.Size(224, 16);
            this.checkBox_PrintChitOnFire.TabIndex = 103;
            this.checkBox_PrintChitOnFire.Text = "Print on Fire";
            this.checkBox_PrintChitOnFire.CheckStateChanged += new System.EventHandler(this.checkBox_PrintChitOnFire_CheckStateChanged);
            // 
            // checkBox_PrintChitOnBump
            // 
            this.checkBox_PrintChitOnBump.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_PrintChitOnBump.Location = new System.Drawing.Point(280, 40);
            this.checkBox_PrintChitOnBump.Name = "checkBox_PrintChitOnBump";
            this.checkBox_PrintChitOnBump.Size = new System.Drawing.Size(224, 16);
            this.checkBox_PrintChitOnBump.TabIndex = 102;
            this.checkBox_PrintChitOnBump.Text = "Print on Bump";
            this.checkBox_PrintChitOnBump.CheckStateChanged += new System.EventHandler(this.checkBox_PrintChitOnBump_CheckStateChanged);
            // 
            // label_RedOff
            // 
            this.label_RedOff.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_RedOff.Location = new System.Drawing.Point(32, 348);
            this.label_RedOff.Name = "label_RedOff";
            this.label_RedOff.Size = new System.Drawing.Size(112, 16);
            this.label_RedOff.Text = "Red Off";
            // 
            // checkBox_ShowTimeOnChits
            // 
            this.checkBox_ShowTimeOnChits.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_ShowTimeOnChits.Location = new System.Drawing.Point(280, 72);
            this.checkBox_ShowTimeOnChits.Name = "checkBox_ShowTimeOnChits";
            this.checkBox_ShowTimeOnChits.Size = new System.Drawing.Size(224, 16);
            this.checkBox_ShowTimeOnChits.TabIndex = 104;
            this.checkBox_ShowTimeOnChits.Text = "Include elapsed time on printouts";
            this.checkBox_ShowTimeOnChits.CheckStateChanged += new System.EventHandler(this.checkBox_ShowTimeOnChits_CheckStateChanged);
            // 
            // label_RedOn
            // 
            this.label_RedOn.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_RedOn.Location = new System.Drawing.Point(32, 324);
            this.label_RedOn.Name = "label_RedOn";
            this.label_RedOn.Size = new System.Drawing.Size(112, 16);
            this.label_RedOn.Text = "Red On";
            // 
            // label_DoubleWide
            // 
            this.label_DoubleWide.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_DoubleWide.Location = new System.Drawing.Point(32, 300);
            this.label_DoubleWide.Name = "label_DoubleWide";
            this.label_DoubleWide.Size = new System.Drawing.Size(112, 16);
            this.label_DoubleWide.Text = "Double Wide";
            // 
            // label_SingleWide
            // 
            this.label_SingleWide.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_SingleWide.Location = new System.Drawing.Point(32, 276);
            this.label_SingleWide.Name = "label_SingleWide";
            this.label_SingleWide.Size = new System.Drawing.Size(112, 16);
            this.label_SingleWide.Text = "Single Wide";
            // 
            // label_ReadyResponse
            // 
            this.label_ReadyResponse.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_ReadyResponse.Location = new System.Drawing.Point(32, 252);
            this.label_ReadyResponse.Name = "label_ReadyResponse";
            this.label_ReadyResponse.Size = new System.Drawing.Size(112, 16);
            this.label_ReadyResponse.Text = "Ready Response";
            // 
            // label_StatusInquiry
            // 
            this.label_StatusInquiry.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_StatusInquiry.Location = new System.Drawing.Point(32, 228);
            this.label_StatusInquiry.Name = "label_StatusInquiry";
            this.label_StatusInquiry.Size = new System.Drawing.Size(112, 16);
            this.label_StatusInquiry.Text = "Status Inquiry";
            // 
            // textBox_FeedCut
            // 
            this.textBox_FeedCut.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.textBox_FeedCut.Location = new System.Drawing.Point(144, 372);
            this.textBox_FeedCut.Name = "textBox_FeedCut";
            this.textBox_FeedCut.Size = new System.Drawing.Size(104, 20);
            this.textBox_FeedCut.TabIndex = 43;
            this.textBox_FeedCut.TextChanged += new System.EventHandler(this.textBox_FeedCut_TextChanged);
            // 
            // textBox_RedOff
            // 
            this.textBox_RedOff.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.textBox_RedOff.Location = new System.Drawing.Point(144, 348);
            this.textBox_RedOff.Name = "textBox_RedOff";
            this.textBox_RedOff.Size = new System.Drawing.Size(104, 20);
            this.textBox_RedOff.TabIndex = 42;
            this.textBox_RedOff.TextChanged += new System.EventHandler(this.textBox_RedOff_TextChanged);
            // 
            // textBox_RedOn
            // 
            this.textBox_RedOn.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.textBox_RedOn.Location = new System.Drawing.Point(144, 324);
            this.textBox_RedOn.Name = "textBox_RedOn";
            this.textBox_RedOn.Size = new System.Drawing.Size(104, 20);
            this.textBox_RedOn.TabIndex = 41;
            this.textBox_RedOn.TextChanged += new System.EventHandler(this.textBox_RedOn_TextChanged);
            // 
            // textBox_DoubleWide
            // 
            this.textBox_DoubleWide.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.textBox_DoubleWide.Location = new System.Drawing.Point(144, 300);
            this.textBox_DoubleWide.Name = "textBox_DoubleWide";
            this.textBox_DoubleWide.Size = new System.Drawing.Size(104, 20);
            this.textBox_DoubleWide.TabIndex = 40;
            this.textBox_DoubleWide.TextChanged += new System.EventHandler(this.textBox_DoubleWide_TextChanged);
            // 
            // textBox_SingleWide
            // 
            this.textBox_SingleWide.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.textBox_SingleWide.Location = new System.Drawing.Point(144, 276);
            this.textBox_SingleWide.Name = "textBox_SingleWide";
            this.textBox_SingleWide.Size = new System.Drawing.Size(104, 20);
            this.textBox_SingleWide.TabIndex = 39;
            this.textBox_SingleWide.TextChanged += new System.EventHandler(this.textBox_SingleWide_TextChanged);
            // 
            // textBox_ReadyResponse
            // 
            this.textBox_ReadyResponse.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.textBox_ReadyResponse.Location = new System.Drawing.Point(144, 252);
            this.textBox_ReadyResponse.Name = "textBox_ReadyResponse";
            this.textBox_ReadyResponse.Size = new System.Drawing.Size(104, 20);
            this.textBox_ReadyResponse.TabIndex = 38;
            this.textBox_ReadyResponse.TextChanged += new System.EventHandler(this.textBox_ReadyResponse_TextChanged);
            // 
            // textBox_StatusInquiry
            // 
            this.textBox_StatusInquiry.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.textBox_StatusInquiry.Location = new System.Drawing.Point(144, 228);
            this.textBox_StatusInquiry.Name = "textBox_StatusInquiry";
            this.textBox_StatusInquiry.Size = new System.Drawing.Size(104, 20);
            this.textBox_StatusInquiry.TabIndex = 37;
            this.textBox_StatusInquiry.TextChanged += new System.EventHandler(this.textBox_StatusInquiry_TextChanged);
            // 
            // textBox_BackupPrinterIP
            // 
            this.textBox_BackupPrinterIP.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.textBox_BackupPrinterIP.Location = new System.Drawing.Point(144, 132);
            this.textBox_BackupPrinterIP.Name = "textBox_BackupPrinterIP";
            this.textBox_BackupPrinterIP.Size = new System.Drawing.Size(104, 20);
            this.textBox_BackupPrinterIP.TabIndex = 30;
            this.textBox_BackupPrinterIP.TextChanged += new System.EventHandler(this.textBox_BackupPrinterIP_TextChanged);
            this.textBox_BackupPrinterIP.KeyPress += new KeyPressEventHandler(this.textBox_BackupPrinterIP_KeyPress);
            // 
            // textBox_PrinterIP
            // 
            this.textBox_PrinterIP.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.textBox_PrinterIP.Location = new System.Drawing.Point(144, 46);
            this.textBox_PrinterIP.Name = "textBox_PrinterIP";
            this.textBox_PrinterIP.Size = new System.Drawing.Size(104, 20);
            this.textBox_PrinterIP.TabIndex = 29;
            this.textBox_PrinterIP.TextChanged += new System.EventHandler(this.textBox_PrinterIP_TextChanged);
            this.textBox_PrinterIP.KeyPress += new KeyPressEventHandler(this.textBox_PrinterIP_KeyPress);
            // 
            // label_PrinterType
            // 
            this.label_PrinterType.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_PrinterType.Location = new System.Drawing.Point(16, 204);
            this.label_PrinterType.Name = "label_PrinterType";
            this.label_PrinterType.Size = new System.Drawing.Size(112, 16);
            this.label_PrinterType.Text = "Printer Type";
            // 
            // comboBox_PrinterType
            // 
            this.comboBox_PrinterType.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.comboBox_PrinterType.Location = new System.Drawing.Point(128, 204);
            this.comboBox_PrinterType.Name = "comboBox_PrinterType";
            this.comboBox_PrinterType.Size = new System.Drawing.Size(120, 20);
            this.comboBox_PrinterType.TabIndex = 35;
            this.comboBox_PrinterType.SelectedIndexChanged += new System.EventHandler(this.comboBox_PrinterType_SelectedIndexChanged);
            // 
            // label_PrinterPort
            // 
            this.label_PrinterPort.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_PrinterPort.Location = new System.Drawing.Point(32, 72);
            this.label_PrinterPort.Name = "label_PrinterPort";
            this.label_PrinterPort.Size = new System.Drawing.Size(96, 16);
            this.label_PrinterPort.Text = "Port";
            // 
            // label_PrinterBackup
            // 
            this.label_PrinterBackup.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_PrinterBackup.Location = new System.Drawing.Point(16, 114);
            this.label_PrinterBackup.Name = "label_PrinterBackup";
            this.label_PrinterBackup.Size = new System.Drawing.Size(112, 16);
            this.label_PrinterBackup.Text = "Backup Printer";
            // 
            // label_PrinterIP
            // 
            this.label_PrinterIP.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_PrinterIP.Location = new System.Drawing.Point(32, 54);
            this.label_PrinterIP.Name = "label_PrinterIP";
            this.label_PrinterIP.Size = new System.Drawing.Size(96, 16);
            this.label_PrinterIP.Text = "IP";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.checkBox_RestartTimeWhenOrderIsReady);
            this.tabPage5.Controls.Add(this.checkBox_EnableDualCookLine);
            this.tabPage5.Controls.Add(this.checkBox_Timing_Expo_ShowReadyItemsInMDColor);
            this.tabPage5.Controls.Add(this.checkBox_Timing_ShowReadyOrdersFirst);
            this.tabPage5.Controls.Add(this.checkBox_Timing_PrintCourseNumber);
            this.tabPage5.Controls.Add(this.checkBox_Timing_ShowCourseNumber);
            this.tabPage5.Controls.Add(this.label_ProdFunction);
            this.tabPage5.Controls.Add(this.comboBox_ProdFunction);
            this.tabPage5.Controls.Add(this.checkBox_UseItemTiming);
            this.tabPage5.Controls.Add(this.checkBox_ProductionSortByTime);
            this.tabPage5.Controls.Add(this.checkBox_ProductionEnableFire);
            this.tabPage5.Controls.Add(this.checkBox_EnableFire);
            this.tabPage5.Controls.Add(this.checkBox_EnableStrikeoutOnFire);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(520, 420);
            this.tabPage5.Text = "Expo/Prep";
            // 
            // checkBox_RestartTimeWhenOrderIsReady
            // 
            this.checkBox_RestartTimeWhenOrderIsReady.Location = new System.Drawing.Point(61, 338);
            this.checkBox_RestartTimeWhenOrderIsReady.Name = "checkBox_RestartTimeWhenOrderIsReady";
            this.checkBox_RestartTimeWhenOrderIsReady.Size = new System.Drawing.Size(409, 18);
            this.checkBox_RestartTimeWhenOrderIsReady.TabIndex = 96;
            this.checkBox_RestartTimeWhenOrderIsReady.Text = "MgrExpo - Restart time when order is ready";
            this.checkBox_RestartTimeWhenOrderIsReady.CheckStateChanged += new System.EventHandler(this.checkBox_RestartTimeWhenOrderIsReady_CheckStateChanged);
            // 
            // checkBox_EnableDualCookLine
            // 
            this.checkBox_EnableDualCookLine.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_EnableDualCookLine.Location = new System.Drawing.Point(61, 83);
            this.checkBox_EnableDualCookLine.Name = "checkBox_EnableDualCookLine";
            this.checkBox_EnableDualCookLine.Size = new System.Drawing.Size(409, 24);
            this.checkBox_EnableDualCookLine.TabIndex = 94;
            this.checkBox_EnableDualCookLine.Text = "On Order fired, send Global Bump (for dual cook lines)";
            this.checkBox_EnableDualCookLine.CheckStateChanged += new System.EventHandler(this.checkBox_EnableDualCookLine_CheckStateChanged);
            // 
            // checkBox_Timing_Expo_ShowReadyItemsInMDColor
            // 
            this.checkBox_Timing_Expo_ShowReadyItemsInMDColor.Location = new System.Drawing.Point(61, 301);
            this.checkBox_Timing_Expo_ShowReadyItemsInMDColor.Name = "checkBox_Timing_Expo_ShowReadyItemsInMDColor";
            this.checkBox_Timing_Expo_ShowReadyItemsInMDColor.Size = new System.Drawing.Size(409, 18);
            this.checkBox_Timing_Expo_ShowReadyItemsInMDColor.TabIndex = 92;
            this.checkBox_Timing_Expo_ShowReadyItemsInMDColor.Text = "Expo - Show Ready items in MaitreD color";
            this.checkBox_Timing_Expo_ShowReadyItemsInMDColor.CheckStateChanged += new System.EventHandler(this.checkBox_Timing_Expo_ShowReadyItemsInMDColor_CheckStateChanged);
            // 
            // checkBox_Timing_ShowReadyOrdersFirst
            // 
            this.checkBox_Timing_ShowReadyOrdersFirst.Location = new System.Drawing.Point(61, 277);
            this.checkBox_Timing_ShowReadyOrdersFirst.Name = "checkBox_Timing_ShowReadyOrdersFirst";
            this.checkBox_Timing_ShowReadyOrdersFirst.Size = new System.Drawing.Size(409, 18);
            this.checkBox_Timing_ShowReadyOrdersFirst.TabIndex = 90;
            this.checkBox_Timing_ShowReadyOrdersFirst.Text = "Expo - Ready Orders appear first";
            this.checkBox_Timing_ShowReadyOrdersFirst.CheckStateChanged += new System.EventHandler(this.checkBox_Timing_ShowReadyOrdersFirst_CheckStateChanged);
            // 
            // checkBox_Timing_PrintCourseNumber
            // 
            this.checkBox_Timing_PrintCourseNumber.Location = new System.Drawing.Point(61, 253);
            this.checkBox_Timing_PrintCourseNumber.Name = "checkBox_Timing_PrintCourseNumber";
            this.checkBox_Timing_PrintCourseNumber.Size = new System.Drawing.Size(409, 18);
            this.checkBox_Timing_PrintCourseNumber.TabIndex = 87;
            this.checkBox_Timing_PrintCourseNumber.Text = "Print Course Number";
            this.checkBox_Timing_PrintCourseNumber.CheckStateChanged += new System.EventHandler(this.checkBox_Timing_PrintCourseNumber_CheckStateChanged);
            // 
            // checkBox_Timing_ShowCourseNumber
            // 
            this.checkBox_Timing_ShowCourseNumber.Location = new System.Drawing.Point(61, 229);
            this.checkBox_Timing_ShowCourseNumber.Name = "checkBox_Timing_ShowCourseNumber";
            this.checkBox_Timing_ShowCourseNumber.Size = new System.Drawing.Size(409, 18);
            this.checkBox_Timing_ShowCourseNumber.TabIndex = 86;
            this.checkBox_Timing_ShowCourseNumber.Text = "Show Course Number";
            this.checkBox_Timing_ShowCourseNumber.CheckStateChanged += new System.EventHandler(this.checkBox_Timing_ShowCourseNumber_CheckStateChanged);
            // 
            // label_ProdFunction
            // 
            this.label_ProdFunction.Location = new System.Drawing.Point(35, 30);
            this.label_ProdFunction.Name = "label_ProdFunction";
            this.label_ProdFunction.Size = new System.Drawing.Size(108, 15);
            this.label_ProdFunction.Text = "Expo/Prep Mode";
            // 
            // comboBox_ProdFunction
            // 
            this.comboBox_ProdFunction.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.comboBox_ProdFunction.Items.Add("Not Used");
            this.comboBox_ProdFunction.Items.Add("Expo 1");
            this.comboBox_ProdFunction.Items.Add("Prep 1");
            this.comboBox_ProdFunction.Items.Add("MgrExpo 1");
            this.comboBox_ProdFunction.Items.Add("Expo 2");
            this.comboBox_ProdFunction.Items.Add("Prep 2");
            this.comboBox_ProdFunction.Items.Add("MgrExpo 2");
            this.comboBox_ProdFunction.Items.Add("Expo 3");
            this.comboBox_ProdFunction.Items.Add("Prep 3");
            this.comboBox_ProdFunction.Items.Add("MgrExpo 3");
            this.comboBox_ProdFunction.Location = new System.Drawing.Point(176, 25);
            this.comboBox_ProdFunction.Name = "comboBox_ProdFunction";
            this.comboBox_ProdFunction.Size = new System.Drawing.Size(155, 20);
            this.comboBox_ProdFunction.TabIndex = 85;
            this.comboBox_ProdFunction.SelectedIndexChanged += new System.EventHandler(this.comboBox_ProdFunction_SelectedIndexChanged);
            // 
            // checkBox_UseItemTiming
            // 
            this.checkBox_UseItemTiming.Enabled = false;
            this.checkBox_UseItemTiming.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_UseItemTiming.Location = new System.Drawing.Point(61, 142);
            this.checkBox_UseItemTiming.Name = "checkBox_UseItemTiming";
            this.checkBox_UseItemTiming.Size = new System.Drawing.Size(224, 24);
            this.checkBox_UseItemTiming.TabIndex = 84;
            this.checkBox_UseItemTiming.Text = "Use CVMUtility for Item Timing";
            this.checkBox_UseItemTiming.CheckStateChanged += new System.EventHandler(this.checkBox_UseItemTiming_CheckStateChanged);
            // 
            // checkBox_ProductionSortByTime
            // 
            this.checkBox_ProductionSortByTime.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_ProductionSortByTime.Location = new System.Drawing.Point(61, 103);
            this.checkBox_ProductionSortByTime.Name = "checkBox_ProductionSortByTime";
            this.checkBox_ProductionSortByTime.Size = new System.Drawing.Size(224, 24);
            this.checkBox_ProductionSortByTime.TabIndex = 83;
            this.checkBox_ProductionSortByTime.Text = "Sort by time";
            this.checkBox_ProductionSortByTime.CheckStateChanged += new System.EventHandler(this.checkBox_ProductionSortByTime_CheckStateChanged);
            // 
            // checkBox_ProductionEnableFire
            // 
            this.checkBox_ProductionEnableFire.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_ProductionEnableFire.Location = new System.Drawing.Point(61, 62);
            this.checkBox_ProductionEnableFire.Name = "checkBox_ProductionEnableFire";
            this.checkBox_ProductionEnableFire.Size = new System.Drawing.Size(224, 24);
            this.checkBox_ProductionEnableFire.TabIndex = 82;
            this.checkBox_ProductionEnableFire.Text = "Enable Fire";
            this.checkBox_ProductionEnableFire.CheckStateChanged += new System.EventHandler(this.checkBox_ProductionEnableFire_CheckStateChanged);
            // 
            // checkBox_EnableFire
            // 
            this.checkBox_EnableFire.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_EnableFire.Location = new System.Drawing.Point(61, 170);
            this.checkBox_EnableFire.Name = "checkBox_EnableFire";
            this.checkBox_EnableFire.Size = new System.Drawing.Size(409, 24);
            this.checkBox_EnableFire.TabIndex = 97;
            this.checkBox_EnableFire.Text = "Enable Fire of items and orders";
            this.checkBox_EnableFire.CheckStateChanged += new System.EventHandler(this.checkBox_EnableFire_CheckStateChanged);
            // 
            // checkBox_EnableStrikeoutOnFire
            // 
            this.checkBox_EnableStrikeoutOnFire.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_EnableStrikeoutOnFire.Location = new System.Drawing.Point(61, 194);
            this.checkBox_EnableStrikeoutOnFire.Name = "checkBox_EnableStrikeoutOnFire";
            this.checkBox_EnableStrikeoutOnFire.Size = new System.Drawing.Size(409, 24);
            this.checkBox_EnableStrikeoutOnFire.TabIndex = 98;
            this.checkBox_EnableStrikeoutOnFire.Text = "Strike out items when fired";
            this.checkBox_EnableStrikeoutOnFire.CheckStateChanged += new System.EventHandler(this.checkBox_EnableStrikeoutOnFire_CheckStateChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.textBox_DashPathToCalibrate);
            this.tabPage6.Controls.Add(this.button_DashBrowseForCalibrate);
            this.tabPage6.Controls.Add(this.checkBox_DashCalibrationRequirePassword);
            this.tabPage6.Controls.Add(this.checkBox_DashEnableCalibration);
            this.tabPage6.Controls.Add(this.textBox_DashPassword);
            this.tabPage6.Controls.Add(this.label_DashPassword);
            this.tabPage6.Controls.Add(this.checkBox_DashPanel8RequirePassword);
            this.tabPage6.Controls.Add(this.checkBox_DashPanel7RequirePassword);
            this.tabPage6.Controls.Add(this.checkBox_DashPanel6RequirePassword);
            this.tabPage6.Controls.Add(this.checkBox_DashPanel5RequirePassword);
            this.tabPage6.Controls.Add(this.checkBox_DashPanel4RequirePassword);
            this.tabPage6.Controls.Add(this.checkBox_DashPanel3RequirePassword);
            this.tabPage6.Controls.Add(this.checkBox_DashPanel2RequirePassword);
            this.tabPage6.Controls.Add(this.checkBox_DashPanel1RequirePassword);
            this.tabPage6.Controls.Add(this.checkBox_DashRequirePassword);
            this.tabPage6.Controls.Add(this.label_DashDefaultReport);
            this.tabPage6.Controls.Add(this.comboBox_DashDefaultReport);
            this.tabPage6.Controls.Add(this.label_DashDefaultPanel);
            this.tabPage6.Controls.Add(this.comboBox_DashDefaultPanel);
            this.tabPage6.Controls.Add(this.checkBox_DashEnablePanel8);
            this.tabPage6.Controls.Add(this.checkBox_DashEnableAdvancedPanel);
            this.tabPage6.Controls.Add(this.checkBox_DashEnableBumpBoxPanel);
            this.tabPage6.Controls.Add(this.checkBox_DashEnableOrderPanel);
            this.tabPage6.Controls.Add(this.checkBox_DashEnableFontPanel);
            this.tabPage6.Controls.Add(this.checkBox_DashEnableScreenModePanel);
            this.tabPage6.Controls.Add(this.checkBox_DashEnableReDirPanel);
            this.tabPage6.Controls.Add(this.checkBox_DashEnableReportPanel);
            this.tabPage6.Controls.Add(this.checkBox_DashEnable);
            this.tabPage6.Location = new System.Drawing.Point(4, 24);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(520, 420);
            this.tabPage6.Text = "DashBoard";
            // 
            // textBox_DashPathToCalibrate
            // 
            this.textBox_DashPathToCalibrate.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.textBox_DashPathToCalibrate.Location = new System.Drawing.Point(112, 256);
            this.textBox_DashPathToCalibrate.Name = "textBox_DashPathToCalibrate";
            this.textBox_DashPathToCalibrate.ReadOnly = true;
            this.textBox_DashPathToCalibrate.Size = new System.Drawing.Size(392, 20);
            this.textBox_DashPathToCalibrate.TabIndex = 121;
            this.textBox_DashPathToCalibrate.Text = "\\Windows\\EloVa.exe";
            // 
            // button_DashBrowseForCalibrate
            // 
            this.button_DashBrowseForCalibrate.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.button_DashBrowseForCalibrate.Location = new System.Drawing.Point(48, 256);
            this.button_DashBrowseForCalibrate.Name = "button_DashBrowseForCalibrate";
            this.button_DashBrowseForCalibrate.Size = new System.Drawing.Size(56, 24);
            this.button_DashBrowseForCalibrate.TabIndex = 120;
            this.button_DashBrowseForCalibrate.Text = "Browse";
            this.button_DashBrowseForCalibrate.Click += new System.EventHandler(this.button_DashBrowseForCalibrate_Click);
            // 
            // checkBox_DashCalibrationRequirePassword
            // 
            this.checkBox_DashCalibrationRequirePassword.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashCalibrationRequirePassword.Location = new System.Drawing.Point(280, 232);
            this.checkBox_DashCalibrationRequirePassword.Name = "checkBox_DashCalibrationRequirePassword";
            this.checkBox_DashCalibrationRequirePassword.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashCalibrationRequirePassword.TabIndex = 116;
            this.checkBox_DashCalibrationRequirePassword.Text = "Requires Password";
            this.checkBox_DashCalibrationRequirePassword.CheckStateChanged += new System.EventHandler(this.checkBox_DashCalibrationRequirePassword_CheckStateChanged);
            // 
            // checkBox_DashEnableCalibration
            // 
            this.checkBox_DashEnableCalibration.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashEnableCalibration.Location = new System.Drawing.Point(24, 232);
            this.checkBox_DashEnableCalibration.Name = "checkBox_DashEnableCalibration";
            this.checkBox_DashEnableCalibration.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashEnableCalibration.TabIndex = 68;
            this.checkBox_DashEnableCalibration.Text = "Enable Touch Calibration";
            this.checkBox_DashEnableCalibration.CheckStateChanged += new System.EventHandler(this.checkBox_DashEnableCalibration_CheckStateChanged);
            // 
            // textBox_DashPassword
            // 
            this.textBox_DashPassword.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.textBox_DashPassword.Location = new System.Drawing.Point(384, 342);
            this.textBox_DashPassword.Name = "textBox_DashPassword";
            this.textBox_DashPassword.Size = new System.Drawing.Size(120, 20);
            this.textBox_DashPassword.TabIndex = 112;
            this.textBox_DashPassword.Text = "1234";
            this.textBox_DashPassword.TextChanged += new System.EventHandler(this.textBox_DashPassword_TextChanged);
            this.textBox_DashPassword.KeyPress += new KeyPressEventHandler(this.textBox_DashPassword_KeyPress);
            // 
            // label_DashPassword
            // 
            this.label_DashPassword.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_DashPassword.Location = new System.Drawing.Point(272, 342);
            this.label_DashPassword.Name = "label_DashPassword";
            this.label_DashPassword.Size = new System.Drawing.Size(112, 16);
            this.label_DashPassword.Text = "Password";
            // 
            // checkBox_DashPanel8RequirePassword
            // 
            this.checkBox_DashPanel8RequirePassword.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashPanel8RequirePassword.Location = new System.Drawing.Point(280, 208);
            this.checkBox_DashPanel8RequirePassword.Name = "checkBox_DashPanel8RequirePassword";
            this.checkBox_DashPanel8RequirePassword.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashPanel8RequirePassword.TabIndex = 110;
            this.checkBox_DashPanel8RequirePassword.Text = "Requires Password";
            this.checkBox_DashPanel8RequirePassword.CheckStateChanged += new System.EventHandler(this.checkBox_DashPanel8RequirePassword_CheckStateChanged);
            // 
            // checkBox_DashPanel7RequirePassword
            // 
            this.checkBox_DashPanel7RequirePassword.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashPanel7RequirePassword.Location = new System.Drawing.Point(280, 184);
            this.checkBox_DashPanel7RequirePassword.Name = "checkBox_DashPanel7RequirePassword";
            this.checkBox_DashPanel7RequirePassword.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashPanel7RequirePassword.TabIndex = 109;
            this.checkBox_DashPanel7RequirePassword.Text = "Requires Password";
            this.checkBox_DashPanel7RequirePassword.CheckStateChanged += new System.EventHandler(this.checkBox_DashPanel7RequirePassword_CheckStateChanged);
            // 
            // checkBox_DashPanel6RequirePassword
            // 
            this.checkBox_DashPanel6RequirePassword.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashPanel6RequirePassword.Location = new System.Drawing.Point(280, 160);
            this.checkBox_DashPanel6RequirePassword.Name = "checkBox_DashPanel6RequirePassword";
            this.checkBox_DashPanel6RequirePassword.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashPanel6RequirePassword.TabIndex = 108;
            this.checkBox_DashPanel6RequirePassword.Text = "Requires Password";
            this.checkBox_DashPanel6RequirePassword.CheckStateChanged += new System.EventHandler(this.checkBox_DashPanel6RequirePassword_CheckStateChanged);
            // 
            // checkBox_DashPanel5RequirePassword
            // 
            this.checkBox_DashPanel5RequirePassword.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashPanel5RequirePassword.Location = new System.Drawing.Point(280, 136);
            this.checkBox_DashPanel5RequirePassword.Name = "checkBox_DashPanel5RequirePassword";
            this.checkBox_DashPanel5RequirePassword.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashPanel5RequirePassword.TabIndex = 107;
            this.checkBox_DashPanel5RequirePassword.Text = "Requires Password";
            this.checkBox_DashPanel5RequirePassword.CheckStateChanged += new System.EventHandler(this.checkBox_DashPanel5RequirePassword_CheckStateChanged);
            // 
            // checkBox_DashPanel4RequirePassword
            // 
            this.checkBox_DashPanel4RequirePassword.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashPanel4RequirePassword.Location = new System.Drawing.Point(280, 112);
            this.checkBox_DashPanel4RequirePassword.Name = "checkBox_DashPanel4RequirePassword";
            this.checkBox_DashPanel4RequirePassword.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashPanel4RequirePassword.TabIndex = 106;
            this.checkBox_DashPanel4RequirePassword.Text = "Requires Password";
            this.checkBox_DashPanel4RequirePassword.CheckStateChanged += new System.EventHandler(this.checkBox_DashPanel4RequirePassword_CheckStateChanged);
            // 
            // checkBox_DashPanel3RequirePassword
            // 
            this.checkBox_DashPanel3RequirePassword.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashPanel3RequirePassword.Location = new System.Drawing.Point(280, 88);
            this.checkBox_DashPanel3RequirePassword.Name = "checkBox_DashPanel3RequirePassword";
            this.checkBox_DashPanel3RequirePassword.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashPanel3RequirePassword.TabIndex = 105;
            this.checkBox_DashPanel3RequirePassword.Text = "Requires Password";
            this.checkBox_DashPanel3RequirePassword.CheckStateChanged += new System.EventHandler(this.checkBox_DashPanel3RequirePassword_CheckStateChanged);
            // 
            // checkBox_DashPanel2RequirePassword
            // 
            this.checkBox_DashPanel2RequirePassword.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashPanel2RequirePassword.Location = new System.Drawing.Point(280, 64);
            this.checkBox_DashPanel2RequirePassword.Name = "checkBox_DashPanel2RequirePassword";
            this.checkBox_DashPanel2RequirePassword.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashPanel2RequirePassword.TabIndex = 104;
            this.checkBox_DashPanel2RequirePassword.Text = "Requires Password";
            this.checkBox_DashPanel2RequirePassword.CheckStateChanged += new System.EventHandler(this.checkBox_DashPanel2RequirePassword_CheckStateChanged);
            // 
            // checkBox_DashPanel1RequirePassword
            // 
            this.checkBox_DashPanel1RequirePassword.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashPanel1RequirePassword.Location = new System.Drawing.Point(280, 40);
            this.checkBox_DashPanel1RequirePassword.Name = "checkBox_DashPanel1RequirePassword";
            this.checkBox_DashPanel1RequirePassword.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashPanel1RequirePassword.TabIndex = 103;
            this.checkBox_DashPanel1RequirePassword.Text = "Requires Password";
            this.checkBox_DashPanel1RequirePassword.CheckStateChanged += new System.EventHandler(this.checkBox_DashPanel1RequirePassword_CheckStateChanged);
            // 
            // checkBox_DashRequirePassword
            // 
            this.checkBox_DashRequirePassword.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashRequirePassword.Location = new System.Drawing.Point(280, 16);
            this.checkBox_DashRequirePassword.Name = "checkBox_DashRequirePassword";
            this.checkBox_DashRequirePassword.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashRequirePassword.TabIndex = 102;
            this.checkBox_DashRequirePassword.Text = "Requires Password";
            this.checkBox_DashRequirePassword.CheckStateChanged += new System.EventHandler(this.checkBox_DashRequirePassword_CheckStateChanged);
            // 
            // label_DashDefaultReport
            // 
            this.label_DashDefaultReport.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_DashDefaultReport.Location = new System.Drawing.Point(16, 366);
            this.label_DashDefaultReport.Name = "label_DashDefaultReport";
            this.label_DashDefaultReport.Size = new System.Drawing.Size(112, 16);
            this.label_DashDefaultReport.Text = "Default Report";
            // 
            // comboBox_DashDefaultReport
            // 
            this.comboBox_DashDefaultReport.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.comboBox_DashDefaultReport.Location = new System.Drawing.Point(128, 366);
            this.comboBox_DashDefaultReport.Name = "comboBox_DashDefaultReport";
            this.comboBox_DashDefaultReport.Size = new System.Drawing.Size(120, 20);
            this.comboBox_DashDefaultReport.TabIndex = 100;
            this.comboBox_DashDefaultReport.SelectedIndexChanged += new System.EventHandler(this.comboBox_DashDefaultReport_SelectedIndexChanged);
            // 
            // label_DashDefaultPanel
            // 
            this.label_DashDefaultPanel.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.label_DashDefaultPanel.Location = new System.Drawing.Point(16, 342);
            this.label_DashDefaultPanel.Name = "label_DashDefaultPanel";
            this.label_DashDefaultPanel.Size = new System.Drawing.Size(112, 16);
            this.label_DashDefaultPanel.Text = "Default Function";
            // 
            // comboBox_DashDefaultPanel
            // 
            this.comboBox_DashDefaultPanel.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.comboBox_DashDefaultPanel.Location = new System.Drawing.Point(128, 342);
            this.comboBox_DashDefaultPanel.Name = "comboBox_DashDefaultPanel";
            this.comboBox_DashDefaultPanel.Size = new System.Drawing.Size(120, 20);
            this.comboBox_DashDefaultPanel.TabIndex = 98;
            this.comboBox_DashDefaultPanel.SelectedIndexChanged += new System.EventHandler(this.comboBox_DashDefaultPanel_SelectedIndexChanged);
            // 
            // checkBox_DashEnablePanel8
            // 
            this.checkBox_DashEnablePanel8.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashEnablePanel8.Location = new System.Drawing.Point(24, 208);
            this.checkBox_DashEnablePanel8.Name = "checkBox_DashEnablePanel8";
            this.checkBox_DashEnablePanel8.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashEnablePanel8.TabIndex = 97;
            this.checkBox_DashEnablePanel8.Text = "Enable Load Balancing";
            this.checkBox_DashEnablePanel8.CheckStateChanged += new System.EventHandler(this.checkBox_DashEnablePanel8_CheckStateChanged);
            // 
            // checkBox_DashEnableAdvancedPanel
            // 
            this.checkBox_DashEnableAdvancedPanel.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashEnableAdvancedPanel.Location = new System.Drawing.Point(24, 184);
            this.checkBox_DashEnableAdvancedPanel.Name = "checkBox_DashEnableAdvancedPanel";
            this.checkBox_DashEnableAdvancedPanel.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashEnableAdvancedPanel.TabIndex = 96;
            this.checkBox_DashEnableAdvancedPanel.Text = "Enable Advanced Options";
            this.checkBox_DashEnableAdvancedPanel.CheckStateChanged += new System.EventHandler(this.checkBox_DashEnableAdvancedPanel_CheckStateChanged);
            // 
            // checkBox_DashEnableBumpBoxPanel
            // 
            this.checkBox_DashEnableBumpBoxPanel.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashEnableBumpBoxPanel.Location = new System.Drawing.Point(24, 160);
            this.checkBox_DashEnableBumpBoxPanel.Name = "checkBox_DashEnableBumpBoxPanel";
            this.checkBox_DashEnableBumpBoxPanel.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashEnableBumpBoxPanel.TabIndex = 95;
            this.checkBox_DashEnableBumpBoxPanel.Text = "Enable Bump Box Options";
            this.checkBox_DashEnableBumpBoxPanel.CheckStateChanged += new System.EventHandler(this.checkBox_DashEnableBumpBoxPanel_CheckStateChanged);
            // 
            // checkBox_DashEnableOrderPanel
            // 
            this.checkBox_DashEnableOrderPanel.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashEnableOrderPanel.Location = new System.Drawing.Point(24, 136);
            this.checkBox_DashEnableOrderPanel.Name = "checkBox_DashEnableOrderPanel";
            this.checkBox_DashEnableOrderPanel.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashEnableOrderPanel.TabIndex = 94;
            this.checkBox_DashEnableOrderPanel.Text = "Enable Display Options";
            this.checkBox_DashEnableOrderPanel.CheckStateChanged += new System.EventHandler(this.checkBox_DashEnableOrderPanel_CheckStateChanged);
            // 
            // checkBox_DashEnableFontPanel
            // 
            this.checkBox_DashEnableFontPanel.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashEnableFontPanel.Location = new System.Drawing.Point(24, 112);
            this.checkBox_DashEnableFontPanel.Name = "checkBox_DashEnableFontPanel";
            this.checkBox_DashEnableFontPanel.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashEnableFontPanel.TabIndex = 93;
            this.checkBox_DashEnableFontPanel.Text = "Enable Font Selection";
            this.checkBox_DashEnableFontPanel.CheckStateChanged += new System.EventHandler(this.checkBox_DashEnableFontPanel_CheckStateChanged);
            // 
            // checkBox_DashEnableScreenModePanel
            // 
            this.checkBox_DashEnableScreenModePanel.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular);
            this.checkBox_DashEnableScreenModePanel.Location = new System.Drawing.Point(24, 88);
            this.checkBox_DashEnableScreenModePanel.Name = "checkBox_DashEnableScreenModePanel";
            this.checkBox_DashEnableScreenModePanel.Size = new System.Drawing.Size(224, 24);
            this.checkBox_DashEnableScreenModePanel.TabIndex = 92;
        }
    }
}
