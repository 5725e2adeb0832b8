/*
 * Lets the user pick a display unit for pressure, temperature, distance, air/fuel ratio, speed,
 * power and torque, using rows of check buttons. The buttons read from and write to one
 * UnitsPreferences object that the control holds. The constructor copies the current preferences
 * onto the buttons with UPrefToUi, and Get_Units later copies the checked buttons back into that
 * same object. The finish button stays hidden until Set_Action_Button is called. Clicking it runs
 * Get_Units and closes the parent when the parent is a Form; without that button, the host must
 * call Get_Units itself.
 */
using System;
using System.Windows.Forms;
namespace Valralio.Shared
{
    public partial class MetricImperialUnitsSelection : UserControl
    {
        /// <summary>
        /// Preferences object that is read once on construction and written by Get_Units; every
        /// unit field this control touches lives here.
        /// </summary>
        UnitsPreferences UPrefs;
        bool Button_finish_init;
        /// <summary>
        /// Set true only by the finish button handler, so code that checks it after the form closes
        /// can tell whether the finish path ran.
        /// </summary>
        public bool perform_button_action;
        public MetricImperialUnitsSelection(UnitsPreferences _units)
        {
            InitializeComponent();
            UPrefs = _units;
            // Must follow InitializeComponent, because the buttons it checks are created there.
            UPrefToUi();
            // Hidden here so the control can be embedded without a finish button;
            // Set_Action_Button makes it visible again.
            buttonitem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never; // Hide defaut buton, un-used
        }
        /// <summary>
        /// Checks one button per row to match the stored preference. Buttons in a row share a
        /// designer GroupIndex, so checking one unchecks the others in that row. An enum value with
        /// no case below leaves its whole row unchecked.
        /// </summary>
        private void UPrefToUi()
        {
            switch (UPrefs.pres_units)
            {
                case UnitsPreferences.PRES.bar:
                    checkButton19.Checked = true;
                    break;

                case UnitsPreferences.PRES.kPa:
                    checkButton20.Checked = true;
                    break;

                case UnitsPreferences.PRES.psi:
                    checkButton18.Checked = true;
                    break;
            }

            switch (UPrefs.temp_units)
            {
                case UnitsPreferences.TEMP.degC:
                    checkButton17.Checked = true;
                    break;

                case UnitsPreferences.TEMP.degF:
                    checkButton1.Checked = true;
                    break;
            }


            switch (UPrefs.dist_units)
            {
                case UnitsPreferences.DIST.ft:
                    checkButton11.Checked = true;
                    break;

                case UnitsPreferences.DIST.km:
                    checkButton3.Checked = true;
                    break;

                case UnitsPreferences.DIST.m:
                    checkButton4.Checked = true;
                    break;

                case UnitsPreferences.DIST.mi:
                    checkButton2.Checked = true;
                    break;
            }

            switch (UPrefs.lambda_units)
            {
                // The ethanol ratio maps to checkButton7 here and in Get_Units, so the two methods
                // must be changed together when buttons are rearranged.
                case UnitsPreferences.LAM.afr_eth:
                    checkButton7.Checked = true;
                    break;

                case UnitsPreferences.LAM.afr_gas:
                    checkButton8.Checked = true;
                    break;

                case UnitsPreferences.LAM.afr_meth:
                    checkButton5.Checked = true;
                    break;

                case UnitsPreferences.LAM.lambda:
                    checkButton9.Checked = true;
                    break;
            }

            switch (UPrefs.speed_units)
            {
                case UnitsPreferences.SPD.kph:
                    checkButton12.Checked = true;
                    break;

                case UnitsPreferences.SPD.mph:
                    checkButton6.Checked = true;
                    break;

                case UnitsPreferences.SPD.mps:
                    checkButton10.Checked = true;
                    break;
            }

            switch (UPrefs.power_units)
            {
                case UnitsPreferences.POW.hp:
                    checkButton15.Checked = true;
                    break;

                case UnitsPreferences.POW.kW:
                    checkButton16.Checked = true;
                    break;
            }

            switch (UPrefs.torque_units)
            {
                case UnitsPreferences.TRQ.Nm:
                    checkButton14.Checked = true;
                    break;

                case UnitsPreferences.TRQ.ftlb:
                    checkButton13.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// Writes the checked button of each row back into UPrefs. A row with nothing checked
        /// leaves its field untouched; for example, if no torque button is checked, torque_units
        /// keeps its earlier value. Within a row a later if would win, although the shared
        /// GroupIndex keeps only one button checked.
        /// </summary>
        public void Get_Units()
        {
            // Pressure
            if(checkButton19.Checked)//bar
            {
                UPrefs.pres_units = UnitsPreferences.PRES.bar;
            }
            if (checkButton18.Checked) //psi
            {
                UPrefs.pres_units = UnitsPreferences.PRES.psi;
            }
            if (checkButton20.Checked) //kPa
            {
                UPrefs.pres_units = UnitsPreferences.PRES.kPa;
            }

            // Temp
            if (checkButton17.Checked)
            {
                UPrefs.temp_units = UnitsPreferences.TEMP.degC;
            }
            if (checkButton1.Checked)
            {
                UPrefs.temp_units = UnitsPreferences.TEMP.degF;
            }

            //Dist
            if (checkButton4.Checked)
            {
                UPrefs.dist_units = UnitsPreferences.DIST.m;
            }
            if (checkButton3.Checked)
            {
                UPrefs.dist_units = UnitsPreferences.DIST.km;
            }
            if (checkButton2.Checked)
            {
                UPrefs.dist_units = UnitsPreferences.DIST.mi;
            }
            if (checkButton11.Checked)
            {
                UPrefs.dist_units = UnitsPreferences.DIST.ft;
            }


            //Lambda
            if (checkButton9.Checked)
            {
                UPrefs.lambda_units = UnitsPreferences.LAM.lambda;
            }
            if (checkButton8.Checked)
            {
                UPrefs.lambda_units = UnitsPreferences.LAM.afr_gas;
            }
            if (checkButton7.Checked)
            {
                UPrefs.lambda_units = UnitsPreferences.LAM.afr_eth;
            }
            if (checkButton5.Checked)
            {
                UPrefs.lambda_units = UnitsPreferences.LAM.afr_meth;
            }

            //Speed   
            if (checkButton12.Checked)
            {
                UPrefs.speed_units = UnitsPreferences.SPD.kph;
            }

            if (checkButton10.Checked)
            {
                UPrefs.speed_units = UnitsPreferences.SPD.mps;
            }
            if (checkButton6.Checked)
            {
                UPrefs.speed_units = UnitsPreferences.SPD.mph;
            }

            // Power 
            if (checkButton15.Checked)
            {
                UPrefs.power_units = UnitsPreferences.POW.hp;
            }
            if (checkButton16.Checked)
            {
                UPrefs.power_units = UnitsPreferences.POW.kW;
            }

            //Torque 
            if (checkButton14.Checked)
            {
                UPrefs.torque_units = UnitsPreferences.TRQ.Nm;
            }
            if (checkButton13.Checked)
            {
                UPrefs.torque_units = UnitsPreferences.TRQ.ftlb;
            }
        }
        /// <summary>
        /// Gives the finish button its caption and shows it; without this call the button stays
        /// hidden and its click handler can never run.
        /// </summary>
        public void Set_Action_Button(string buttontext)
        {
            Button_finish_init = true;
            button_finish.Text = buttontext;
            buttonitem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }
        // Finish button click
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Set before Get_Units and the close, so the flag is already true when the parent
            // form's closing logic runs.
            perform_button_action = true;
            Get_Units();
            // Only a Form parent is closed; inside any other container the control stays open
            // after the units are saved.
            if (Parent != null )
            {
                if (Parent is Form)
                {
                    (Parent as Form).Close();
                }
            }
        }
    }
}
