namespace Pozadi_z_webky
{
    partial class Form1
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button_pridat = new System.Windows.Forms.Button();
            this.button_stridani = new System.Windows.Forms.Button();
            this.button_VypnutiPozadi = new System.Windows.Forms.Button();
            this.dravimex1 = new Pozadi_z_webky.Dravimex();
            this.timer_stridani = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AllowDrop = true;
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 38);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(864, 663);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // button_pridat
            // 
            this.button_pridat.Image = global::Pozadi_z_webky.Properties.Resources.Pridat;
            this.button_pridat.Location = new System.Drawing.Point(12, 6);
            this.button_pridat.Name = "button_pridat";
            this.button_pridat.Size = new System.Drawing.Size(130, 26);
            this.button_pridat.TabIndex = 1;
            this.button_pridat.Text = "Přidat kameru";
            this.button_pridat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_pridat.UseVisualStyleBackColor = true;
            this.button_pridat.Click += new System.EventHandler(this.PridatKameru);
            // 
            // button_stridani
            // 
            this.button_stridani.Enabled = false;
            this.button_stridani.Image = global::Pozadi_z_webky.Properties.Resources.Zmena16;
            this.button_stridani.Location = new System.Drawing.Point(148, 6);
            this.button_stridani.Name = "button_stridani";
            this.button_stridani.Size = new System.Drawing.Size(160, 26);
            this.button_stridani.TabIndex = 2;
            this.button_stridani.Text = "Zapnout střídání";
            this.button_stridani.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_stridani.UseVisualStyleBackColor = true;
            this.button_stridani.Click += new System.EventHandler(this.ZmenaStridani);
            // 
            // button_VypnutiPozadi
            // 
            this.button_VypnutiPozadi.Enabled = false;
            this.button_VypnutiPozadi.Image = global::Pozadi_z_webky.Properties.Resources.Zastaveni;
            this.button_VypnutiPozadi.Location = new System.Drawing.Point(314, 6);
            this.button_VypnutiPozadi.Name = "button_VypnutiPozadi";
            this.button_VypnutiPozadi.Size = new System.Drawing.Size(200, 26);
            this.button_VypnutiPozadi.TabIndex = 3;
            this.button_VypnutiPozadi.Text = "Vypnout obnovování pozadí";
            this.button_VypnutiPozadi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_VypnutiPozadi.UseVisualStyleBackColor = true;
            this.button_VypnutiPozadi.Click += new System.EventHandler(this.VypnutiPozadi);
            // 
            // dravimex1
            // 
            this.dravimex1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dravimex1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dravimex1.Location = new System.Drawing.Point(0, 701);
            this.dravimex1.Name = "dravimex1";
            this.dravimex1.Size = new System.Drawing.Size(864, 20);
            this.dravimex1.TabIndex = 4;
            this.dravimex1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer_stridani
            // 
            this.timer_stridani.Tick += new System.EventHandler(this.DalsiKamera);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 721);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.button_pridat);
            this.Controls.Add(this.button_stridani);
            this.Controls.Add(this.button_VypnutiPozadi);
            this.Controls.Add(this.dravimex1);
            this.Icon = global::Pozadi_z_webky.Properties.Resources.camera;
            this.Name = "Form1";
            this.Padding = new System.Windows.Forms.Padding(0, 38, 0, 0);
            this.Text = "Pozadí z webky";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Zavirani);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button button_pridat;
        private System.Windows.Forms.Button button_stridani;
        private System.Windows.Forms.Button button_VypnutiPozadi;
        private Dravimex dravimex1;
        private System.Windows.Forms.Timer timer_stridani;
    }
}
