namespace Pozadi_z_webky
{
    partial class KameraForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox_kamera = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.obnovitObrázekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uložitObrázekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zavřítToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_kamera)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox_kamera
            // 
            this.pictureBox_kamera.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_kamera.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox_kamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_kamera.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_kamera.Name = "pictureBox_kamera";
            this.pictureBox_kamera.Size = new System.Drawing.Size(784, 562);
            this.pictureBox_kamera.TabIndex = 0;
            this.pictureBox_kamera.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.obnovitObrázekToolStripMenuItem,
            this.uložitObrázekToolStripMenuItem,
            this.zavřítToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(162, 70);
            // 
            // obnovitObrázekToolStripMenuItem
            // 
            this.obnovitObrázekToolStripMenuItem.Image = global::Pozadi_z_webky.Properties.Resources.Obnoveni;
            this.obnovitObrázekToolStripMenuItem.Name = "obnovitObrázekToolStripMenuItem";
            this.obnovitObrázekToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.obnovitObrázekToolStripMenuItem.Text = "Obnovit obrázek";
            this.obnovitObrázekToolStripMenuItem.Click += new System.EventHandler(this.ZmenaObrazku);
            // 
            // uložitObrázekToolStripMenuItem
            // 
            this.uložitObrázekToolStripMenuItem.Image = global::Pozadi_z_webky.Properties.Resources.Ulozit;
            this.uložitObrázekToolStripMenuItem.Name = "uložitObrázekToolStripMenuItem";
            this.uložitObrázekToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.uložitObrázekToolStripMenuItem.Text = "Uložit obrázek";
            this.uložitObrázekToolStripMenuItem.Click += new System.EventHandler(this.UlozitObrazek);
            // 
            // zavřítToolStripMenuItem
            // 
            this.zavřítToolStripMenuItem.Image = global::Pozadi_z_webky.Properties.Resources.Zavrit;
            this.zavřítToolStripMenuItem.Name = "zavřítToolStripMenuItem";
            this.zavřítToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.zavřítToolStripMenuItem.Text = "Zavřít";
            this.zavřítToolStripMenuItem.Click += new System.EventHandler(this.Zavreni);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.ZmenaObrazku);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripProgressBar1,
            this.toolStripDropDownButton2});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 540);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(784, 22);
            this.statusStrip1.TabIndex = 0;
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.Image = global::Pozadi_z_webky.Properties.Resources.Obnoveni;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ShowDropDownArrow = false;
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(137, 20);
            this.toolStripDropDownButton1.Text = "Obnovit obrázek (F5)";
            this.toolStripDropDownButton1.Click += new System.EventHandler(this.ZmenaObrazku);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.Image = global::Pozadi_z_webky.Properties.Resources.ulozit16;
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.ShowDropDownArrow = false;
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(101, 20);
            this.toolStripDropDownButton2.Text = "Uložit obrázek";
            this.toolStripDropDownButton2.Click += new System.EventHandler(this.UlozitObrazek);
            // 
            // KameraForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pictureBox_kamera);
            this.Name = "KameraForm";
            this.ShowIcon = false;
            this.Text = "KameraForm";
            this.Activated += new System.EventHandler(this.Aktivovano);
            this.Deactivate += new System.EventHandler(this.Deaktivovano);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KameraForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KameraForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_kamera)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_kamera;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem obnovitObrázekToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uložitObrázekToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zavřítToolStripMenuItem;
    }
}
