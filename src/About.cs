/*
 * Builds the About dialog in code. It has a two-line label with the product name and the assembly
 * version, and an OK button that closes the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace UART2CAN_Utility
{
    public class About : Form
    {
        private System.Windows.Forms.Label lbProduct;
        private System.Windows.Forms.Button btnOK;

        public About()
        {
            this.lbProduct = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbProduct
            // 
            this.lbProduct.Location = new System.Drawing.Point(20, 20);
            this.lbProduct.Name = "lbProduct";
            this.lbProduct.Size = new System.Drawing.Size(220, 40);
            // The version is read from the assembly that holds this class, so it follows that
            // assembly's version and prints as four dot-separated numbers such as 1.0.0.0.
            this.lbProduct.Text = "UART2CAN Utility\r\nVersion " + typeof(About).Assembly.GetName().Version;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(90, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.Text = "OK";
            // 
            // About
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(260, 110);
            this.Controls.Add(this.lbProduct);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
