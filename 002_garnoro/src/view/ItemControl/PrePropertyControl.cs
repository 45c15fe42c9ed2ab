/*
 * A single editable property row with a delete link. The host fills and reads the name and value
 * text boxes through the get/set pairs, and subscribes to linkDelClicked to learn when this row's
 * delete link was clicked.
 */
using PDDSDK.Response;
using System;
using System.Windows.Forms;

namespace garnoro.view.ItemControl
{
    public partial class PrePropertyControl : UserControl
    {
        public PrePropertyControl()
        {
            InitializeComponent();
        }

        public event linkDelClickHandle linkDelClicked;

        public delegate void linkDelClickHandle(object sender, EventArgs e);

        private void LinkDel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The click is forwarded with the link label as sender, and nothing happens when no
            // handler is subscribed.
            if (linkDelClicked != null)
                linkDelClicked.Invoke(sender, e);
        }



        public string GetPropertyName()
        {
            return this.txbPropertyName.Text;
        }

        public string GetPropertyValue()
        {
            return this.txbPropertyValue.Text;
        }

        public void SetPropertyName(string value)
        {
            this.txbPropertyName.Text = value;
        }

        public void SetPropertyValue(string value)
        {
            this.txbPropertyValue.Text = value;
        }
    }
}
