/*
 * Adds one private method to the main form, in its own partial file, that takes a
 * HardChangeEventArgs.
 */
namespace GarroLix
{
    using System.Windows.Forms;
    using System.IO.Ports;
    using System.Timers;

    using PrideTro;
    using UIControls;
    using System.Runtime.Remoting.Messaging;
    using System.Net.NetworkInformation;
    using System.Management;
    using System.Data.SqlClient;

    public partial class FrmMain : Form
    {
        /// <summary>
        /// The body is empty, so e is never read and a call leaves the form unchanged.
        /// </summary>
        private void Adddiag(HardChangeEventArgs e)
        {
        }
    }
}
