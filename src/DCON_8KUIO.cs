namespace LANNOTRA
{
    using System;
    using System.Windows.Forms;

    public class DCON_8KUIO : IPlugin
    {
        public void Execute(CIO io, bool ifOffline)
        {
            try
            {
                // A form shown with ShowDialog is not disposed when it closes, so using releases
                // it, also when showing it throws.
                using (frmRemote_8KUIO hkuio = new frmRemote_8KUIO(io, ifOffline))
                {
                    if (hkuio.ShowDialog() == DialogResult.OK)
                    {
                        hkuio.Text = io.module.ID + "====[" + io.module.Firmware + "]";
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures from building or showing the dialog are raised as an event tagged with
                // the module ID, not rethrown.
                EventCenter.Raise(io.module.ID + "Load Form Failed", exception.Message);
            }
        }
    }
}
