using System.Windows.Forms;

namespace Pozadi_z_webky
{
    /// <summary>
    /// Reuses the PridaniKamery window but hides its edit, new, remove, new-group and button1
    /// buttons. Only the parts of the base window that stay visible are left.
    /// </summary>
    public class DatabazeKamer : PridaniKamery
    {
        public DatabazeKamer()
        {
            InitializeComponent();
        }
        #region Generated Code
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
            // components is only created by the designer when the form has components, so it may
            // be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // button_Upravit
            // 
            this.button_Upravit.Visible = false;
            // 
            // button_nova
            // 
            this.button_nova.Visible = false;
            // 
            // button_odstranit
            // 
            this.button_odstranit.Visible = false;
            // 
            // button_nova_skupina
            // 
            this.button_nova_skupina.Visible = false;
            // 
            // button1
            // 
            this.button1.Visible = false;
            // 
            // DatabazeKamer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 587);
            this.Name = "DatabazeKamer";
            this.Text = "DatabazeKamer";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
