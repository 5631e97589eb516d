/*
 * A fixed dialog for choosing minimum or maximum stock, a location, and a from-item and to-item
 * range. It also has toolbar buttons for close, new, alert and print. The constructor only builds
 * the controls. rbtnMIN starts checked, so Minimum Stock is the initial mode, and KeyPreview
 * routes key presses to the form first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    public class MINMAXSTOCK : Form
    {
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private RadioButton rbtnMIN;
        private RadioButton rbtnMAX;
        private Label label1;
        private ComboBox cmbLoc;
        private Label label2;
        private ComboBox cmbFrmItem;
        private Label label3;
        private ComboBox cmbToItem;
        private Button btnOK;
        private Button btnClose;

        public MINMAXSTOCK()
        {
            InitializeComponent();
        }

        private void MINMAXSTOCK_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void MINMAXSTOCK_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            toolStripClose = new ToolStripButton();
            toolStripNew = new ToolStripButton();
            toolStripAlert = new ToolStripButton();
            toolStripPrint = new ToolStripButton();
            rbtnMIN = new RadioButton();
            rbtnMAX = new RadioButton();
            label1 = new Label();
            cmbLoc = new ComboBox();
            label2 = new Label();
            cmbFrmItem = new ComboBox();
            label3 = new Label();
            cmbToItem = new ComboBox();
            btnOK = new Button();
            btnClose = new Button();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = SystemColors.ActiveCaption;
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripClose, toolStripNew, toolStripAlert, toolStripPrint });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(397, 25);
            toolStrip1.TabIndex = 20;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripClose.Image = Properties.Resources.close_icon;
            toolStripClose.ImageTransparentColor = Color.Magenta;
            toolStripClose.Name = "toolStripClose";
            toolStripClose.Size = new Size(23, 22);
            toolStripClose.Text = "toolStripButton1";
            toolStripClose.ToolTipText = "Close";
            // 
            // toolStripNew
            // 
            toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripNew.Image = Properties.Resources._new;
            toolStripNew.ImageTransparentColor = Color.Magenta;
            toolStripNew.Name = "toolStripNew";
            toolStripNew.Size = new Size(23, 22);
            toolStripNew.Text = "toolStripButton2";
            toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripAlert.Image = Properties.Resources.alert;
            toolStripAlert.ImageTransparentColor = Color.Magenta;
            toolStripAlert.Name = "toolStripAlert";
            toolStripAlert.Size = new Size(23, 22);
            toolStripAlert.Text = "toolStripButton3";
            toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripPrint.Image = Properties.Resources.print;
            toolStripPrint.ImageTransparentColor = Color.Magenta;
            toolStripPrint.Name = "toolStripPrint";
            toolStripPrint.Size = new Size(23, 22);
            toolStripPrint.Text = "toolStripButton4";
            toolStripPrint.ToolTipText = "Print";
            // 
            // rbtnMIN
            // 
            rbtnMIN.AutoSize = true;
            rbtnMIN.Checked = true;
            rbtnMIN.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rbtnMIN.Location = new Point(68, 47);
            rbtnMIN.Name = "rbtnMIN";
            rbtnMIN.Size = new Size(133, 23);
            rbtnMIN.TabIndex = 21;
            rbtnMIN.TabStop = true;
            rbtnMIN.Text = "Minimum Stock";
            rbtnMIN.UseVisualStyleBackColor = true;
            // 
            // rbtnMAX
            // 
            rbtnMAX.AutoSize = true;
            rbtnMAX.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rbtnMAX.Location = new Point(207, 47);
            rbtnMAX.Name = "rbtnMAX";
            rbtnMAX.Size = new Size(136, 23);
            rbtnMAX.TabIndex = 22;
            rbtnMAX.TabStop = true;
            rbtnMAX.Text = "Maximum Stock";
            rbtnMAX.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(50, 95);
            label1.Name = "label1";
            label1.Size = new Size(81, 19);
            label1.TabIndex = 23;
            label1.Text = "LOCATION";
            // 
            // cmbLoc
            // 
            cmbLoc.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbLoc.FormattingEnabled = true;
            cmbLoc.Location = new Point(171, 92);
            cmbLoc.Name = "cmbLoc";
            cmbLoc.Size = new Size(171, 27);
            cmbLoc.TabIndex = 24;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(50, 123);
            label2.Name = "label2";
            label2.Size = new Size(91, 19);
            label2.TabIndex = 25;
            label2.Text = "FROM ITEM";
            // 
            // cmbFrmItem
            // 
            cmbFrmItem.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbFrmItem.FormattingEnabled = true;
            cmbFrmItem.Location = new Point(171, 120);
            cmbFrmItem.Name = "cmbFrmItem";
            cmbFrmItem.Size = new Size(171, 27);
            cmbFrmItem.TabIndex = 26;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.Location = new Point(50, 151);
            label3.Name = "label3";
            label3.Size = new Size(68, 19);
            label3.TabIndex = 27;
            label3.Text = "TO ITEM";
            // 
            // cmbToItem
            // 
            cmbToItem.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbToItem.FormattingEnabled = true;
            cmbToItem.Location = new Point(171, 148);
            cmbToItem.Name = "cmbToItem";
            cmbToItem.Size = new Size(171, 27);
            cmbToItem.TabIndex = 28;
            // 
            // btnOK
            // 
            btnOK.BackColor = SystemColors.ControlLightLight;
            btnOK.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnOK.Image = Properties.Resources.ok;
            btnOK.ImageAlign = ContentAlignment.TopCenter;
            btnOK.Location = new Point(171, 195);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(85, 45);
            btnOK.TabIndex = 29;
            btnOK.Text = "OK";
            btnOK.TextAlign = ContentAlignment.BottomCenter;
            btnOK.UseVisualStyleBackColor = false;
            // 
            // btnClose
            // 
            btnClose.BackColor = SystemColors.ControlLightLight;
            btnClose.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnClose.Image = Properties.Resources.close_icon;
            btnClose.ImageAlign = ContentAlignment.TopCenter;
            btnClose.Location = new Point(255, 195);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(85, 45);
            btnClose.TabIndex = 30;
            btnClose.Text = "CLOSE";
            btnClose.TextAlign = ContentAlignment.BottomCenter;
            btnClose.UseVisualStyleBackColor = false;
            // 
            // MINMAXSTOCK
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ButtonHighlight;
            ClientSize = new Size(397, 274);
            Controls.Add(btnClose);
            Controls.Add(btnOK);
            Controls.Add(cmbToItem);
            Controls.Add(label3);
            Controls.Add(cmbFrmItem);
            Controls.Add(label2);
            Controls.Add(cmbLoc);
            Controls.Add(label1);
            Controls.Add(rbtnMAX);
            Controls.Add(rbtnMIN);
            Controls.Add(toolStrip1);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "MINMAXSTOCK";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "MIN/MAX STOCK";
            Load += new EventHandler(MINMAXSTOCK_Load);
            KeyPress += new KeyPressEventHandler(MINMAXSTOCK_KeyPress);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
