// Stand-in for the sponsor's page that a click on the Dravimex banner opens: Dravimex is an
// advertising service, so this is only a plain fixed dialog, not a rebuilt shop.
using System.Windows.Forms;

namespace Pozadi_z_webky
{
    /// <summary>
    /// Fixed-size modal dialog holding one bold label and a close button, centred on its parent,
    /// with no icon and no taskbar entry.
    /// </summary>
    public class DravimexForm : Form
    {
        public DravimexForm()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        /// <summary>
        /// Its DialogResult is Cancel and it is also the form's CancelButton, so a click or Esc
        /// both end ShowDialog with Cancel.
        /// </summary>
        private Button button_zavrit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.button_zavrit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Dravimex.cz - Sportovní vybavení";
            // 
            // button_zavrit
            // 
            this.button_zavrit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_zavrit.Location = new System.Drawing.Point(218, 64);
            this.button_zavrit.Name = "button_zavrit";
            this.button_zavrit.Size = new System.Drawing.Size(84, 26);
            this.button_zavrit.TabIndex = 1;
            this.button_zavrit.Text = "Zavřít";
            this.button_zavrit.UseVisualStyleBackColor = true;
            // 
            // DravimexForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_zavrit;
            this.ClientSize = new System.Drawing.Size(314, 102);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_zavrit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DravimexForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dravimex.cz";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
