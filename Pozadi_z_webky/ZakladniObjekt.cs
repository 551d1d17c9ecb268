/*
 * Lets controls in a FlowLayoutPanel be reordered by dragging one onto another. A mouse press
 * first raises the MouseDown event, whose handler StiskMysi records the click point when
 * Form1.Stav is "rozlozeni". It then starts a drag that carries the control itself. When a dragged
 * control whose type appears in Form1.TypyKamer passes over this one, the two controls swap places
 * in the parent panel's child order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;



namespace Pozadi_z_webky
{
    [Serializable]
    public class ZakladniObjekt : UserControl
    {
        private IContainer components;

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
            this.SuspendLayout();
            // 
            // ZakladniObjekt
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ZakladniObjekt";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StiskMysi);
            this.MouseEnter += new EventHandler(MysNadVyberem);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Point inside the control where the mouse was pressed, in client coordinates; both
        /// StiskMysi and OnMouseDown write it.
        /// </summary>
        Point Souradnicekliknuti = new Point();
        

        public ZakladniObjekt()
        {
            AllowDrop = true;
            InitializeComponent();
        }

        /// <summary>
        /// Wired to MouseEnter in InitializeComponent, so the move cursor shows whenever the
        /// pointer enters the control.
        /// </summary>
        void MysNadVyberem(object sender, EventArgs e)
        {
            Cursor = Cursors.SizeAll;
        }

        void MysNadOstatnim(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        void PohybMysi(object sender, MouseEventArgs e)
        {
            if (this.Capture)
            {
                this.Location = new Point(e.Location.X - Souradnicekliknuti.X + this.Location.X,e.Location.Y - Souradnicekliknuti.Y + this.Location.Y);
            }
        }

        void StiskMysi(object sender, MouseEventArgs e)
        {
            try
            {
                if (Form1.Stav == "rozlozeni")
                {
                    Souradnicekliknuti = e.Location;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // DoDragDrop blocks until the drag ends, so the click point below is stored only after
            // the drop or cancel.
            DoDragDrop(this, DragDropEffects.All);
            Souradnicekliknuti = new Point(e.X, e.Y);
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
            drgevent.Effect = DragDropEffects.Move;
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);

            // Only data of a type listed in Form1.TypyKamer causes a swap, and the loop stops at
            // the first type that matches.
            foreach (Type t in Form1.TypyKamer)
            {
                Control control = null;
                if (drgevent.Data.GetData(t) != null)
                {
                    // The parent must be a FlowLayoutPanel, otherwise this cast throws.
                    FlowLayoutPanel panel = (FlowLayoutPanel)Parent;
                    int thisIndex = panel.Controls.GetChildIndex(this, false);
                    control = (Control)drgevent.Data.GetData(t);
                    // With this control at index 2 and the dragged one at 0, this control moves to
                    // 0 and the others shift down. The dragged control then moves to the saved
                    // index 2, and index 1 keeps the same control.
                    panel.Controls.SetChildIndex(this, panel.Controls.GetChildIndex(control));
                    panel.Controls.SetChildIndex(control, thisIndex);
                    panel.Invalidate();
                    break;
                }
            }
        }

        
        
    }
}
