/*
 * Lets the user map the four guide directions to the four low output bits of the USB-IO, test each
 * mapping by holding a button, and choose active-low mode. The constructor fills the combo boxes
 * from Telescope's static fields, and OK copies the choices back only when isOkUSBIOParam accepts
 * them. Telescope.SetupDialog saves those fields when the dialog returns OK. While a TEST button
 * is held, testMove clears one bit on port 1 and locks the other controls; buttonTestMouseUp
 * writes 0x0f again and unlocks them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using com.bridenia.IO.USBIOV2;
using System.Runtime.InteropServices;

namespace ASCOM.USBIO
{
    [ComVisible(false)]					// Form not registered for COM!
    public partial class SetupDialogForm : Form
    {
        /// <summary>
        /// All four low bits set, which turns every relay off on port 1; a cleared bit drives its
        /// relay. It is also the mask isOkUSBIOParam expects.
        /// </summary>
        const int USBIO_ALL_OFF = 0x0f;

        public SetupDialogForm()
        {
            InitializeComponent();

            this.labelUsbIoName.Text = "USB-IO Device Name : " + Telescope.usbIoName;

            // Version 1 boards label the bits Port1 and other versions Port2. Only the text
            // differs: item index 0–3 is the bit number either way.
            string[] port = null;
            if (Telescope.usbIoVersion == 1){
                port = new string[]{
                    "Port1 Bit0",
                    "Port1 Bit1",
                    "Port1 Bit2",
                    "Port1 Bit3"
                };
            }
            else{
                port = new string[]{
                    "Port2 Bit0",
                    "Port2 Bit1",
                    "Port2 Bit2",
                    "Port2 Bit3"
                };
            }
            this.comboBoxRAPlus.Items.AddRange(port);
            this.comboBoxRAMinus.Items.AddRange(port);
            this.comboBoxDECPlus.Items.AddRange(port);
            this.comboBoxDECMinus.Items.AddRange(port);

            // The saved numbers become list indexes, so each must be 0–3 or the SelectedIndex
            // setter throws ArgumentOutOfRangeException.
            this.comboBoxRAPlus.SelectedIndex = Telescope.usbioRaPlusNum;
            this.comboBoxRAMinus.SelectedIndex = Telescope.usbioRaMinusNum;
            this.comboBoxDECPlus.SelectedIndex = Telescope.usbioDecPlusNum;
            this.comboBoxDECMinus.SelectedIndex = Telescope.usbioDecMinusNum;

            // Setting Checked raises CheckedChanged when the value changes, so isInInit must still
            // be true here to hold back the restart notice.
            this.checkBoxIsActiveLow.Checked = !Telescope.isActiveHigh;

            isInInit = false;
        }

        /// <summary>
        /// Cleared at the end of the constructor; until then checkBoxIsActiveLow_CheckedChanged
        /// stays silent.
        /// </summary>
        bool isInInit = true;

        private void cmdOK_Click(object sender, EventArgs e) // OK button event handler
        {
            // Place any validation constraint checks here
            // Update the state variables with results from the dialogue
            if (isOkUSBIOParam()){
                // The combo indexes are stored as bit numbers, and the checkbox is inverted back
                // into isActiveHigh.
                Telescope.usbioRaPlusNum = this.comboBoxRAPlus.SelectedIndex;
                Telescope.usbioRaMinusNum = this.comboBoxRAMinus.SelectedIndex;
                Telescope.usbioDecPlusNum = this.comboBoxDECPlus.SelectedIndex;
                Telescope.usbioDecMinusNum = this.comboBoxDECMinus.SelectedIndex;
                Telescope.isActiveHigh = !this.checkBoxIsActiveLow.Checked;
                this.Close();
            }
            else{
                MessageBox.Show("Your USB-IO setting is not correct. Please check it.");
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e) // Cancel button event handler
        {
            this.Close();
        }

        private void BrowseToAscom(object sender, EventArgs e) // Click on ASCOM logo event handler
        {
            try
            {
                System.Diagnostics.Process.Start("http://ascom-standards.org/");
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                if (noBrowser.ErrorCode == -2147467259)
                    MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception other)
            {
                MessageBox.Show(other.Message);
            }
        }

        /// <summary>
        /// Each selected index sets its bit in a mask, and the result equals 0x0f only when the
        /// four indexes are 0, 1, 2 and 3 in some order. For example, 0,1,2,2 gives 0b0111 = 7 and
        /// is rejected. An empty selection (-1) shifts by 31, because C# masks the shift count, and
        /// is rejected too.
        /// </summary>
        bool isOkUSBIOParam()
        {
            bool isOk = true;
            int[] param = new int[4];
            param[0] = this.comboBoxRAPlus.SelectedIndex;
            param[1] = this.comboBoxRAMinus.SelectedIndex;
            param[2] = this.comboBoxDECPlus.SelectedIndex;
            param[3] = this.comboBoxDECMinus.SelectedIndex;
            
            int usedBits = 0;
            usedBits |= (1<<param[0]);
            usedBits |= (1<<param[1]);
            usedBits |= (1<<param[2]);
            usedBits |= (1<<param[3]);

            if (usedBits != USBIO_ALL_OFF){
                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// sindex is the bit to drive, and num is the pressed button (0 RA plus, 1 RA minus, 2 DEC
        /// plus, 3 DEC minus). Every other control is disabled so only one relay runs at a time.
        /// </summary>
        void testMove(int sindex, int num)
        {
            this.comboBoxRAPlus.Enabled = false;
            this.comboBoxRAMinus.Enabled = false;
            this.comboBoxDECPlus.Enabled = false;
            this.comboBoxDECMinus.Enabled = false;
 
            if (num != 0){
                this.buttonTestRAPlus.Enabled = false;
            }
            if (num != 1){
                this.buttonTestRAMinus.Enabled = false;
            }
            if (num != 2){
                this.buttonTestDecPlus.Enabled = false;
            }
            if (num != 3){
                this.buttonTestDecMinus.Enabled = false;
            }


            if (Telescope.canUse){
                bool isOk;
                // Clears only bit sindex. For example, sindex 2 gives 15 - 4 = 11 (0b1011). A
                // failed write is retried once before the error is shown.
                isOk = USBIOv2.usbOut(1, (byte)(USBIO_ALL_OFF - (int)Math.Pow(2, sindex)));
                if (!isOk){
                    isOk = USBIOv2.usbOut(1, (byte)(USBIO_ALL_OFF - (int)Math.Pow(2, sindex)));
                    if (!isOk){
                        MessageBox.Show("USB-IO Write Error Occured");
                    }
                }
            }
        }

        /// <summary>
        /// Turns all relays off and re-enables every control even when both writes fail, so the
        /// form never stays locked.
        /// </summary>
        private void buttonTestMouseUp(object sender, MouseEventArgs e)
        {
            if (Telescope.canUse){
                bool isOk;
                isOk = USBIOv2.usbOut(1, USBIO_ALL_OFF);
                if (!isOk){
                    isOk = USBIOv2.usbOut(1, USBIO_ALL_OFF);
                    if (!isOk){
                        MessageBox.Show("USB-IO Write Error Occured");
                    }
                }
            }
            this.comboBoxRAPlus.Enabled = true;
            this.comboBoxRAMinus.Enabled = true;
            this.comboBoxDECPlus.Enabled = true;
            this.comboBoxDECMinus.Enabled = true;
            this.buttonTestRAPlus.Enabled = true;
            this.buttonTestRAMinus.Enabled = true;
            this.buttonTestDecPlus.Enabled = true;
            this.buttonTestDecMinus.Enabled = true;
        }

        /// <summary>
        /// West is RA plus, east RA minus, north DEC plus and south DEC minus. The bit comes from
        /// the current combo selection, so it can be tested before OK.
        /// </summary>
        private void buttonTestRAPlus_MouseDown(object sender, MouseEventArgs e)
        {
            testMove(this.comboBoxRAPlus.SelectedIndex, 0);
        }

        private void buttonTestRAMinus_MouseDown(object sender, MouseEventArgs e)
        {
            testMove(this.comboBoxRAMinus.SelectedIndex, 1);
        }

        private void buttonTestDecPlus_MouseDown(object sender, MouseEventArgs e)
        {
            testMove(this.comboBoxDECPlus.SelectedIndex, 2);
        }

        private void buttonTestDecMinus_MouseDown(object sender, MouseEventArgs e)
        {
            testMove(this.comboBoxDECMinus.SelectedIndex, 3);
        }

        private void checkBoxIsActiveLow_CheckedChanged(object sender, EventArgs e)
        {
            // Telescope passes isActiveHigh to the board only in its constructor, so a change
            // takes effect only after a restart.
            if (!isInInit)
            {
                MessageBox.Show("This item will be valid after restarting.");
            }
        }

        private void buttonAbout_Click(object sender, EventArgs e)
        {
            // Shown modeless, so the setup dialog stays usable while it is open.
            Form formAbout = new FormAbout();
            formAbout.Show();
        }
    }
}
