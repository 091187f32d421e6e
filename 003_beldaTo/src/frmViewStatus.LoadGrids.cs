/*
 * Fills the status form's grids from the robot controller: LoadIOStatusGrid lists the I/O points
 * that are installed, and the three LoadMaint methods show the part-health rows stored in
 * HealthRBnew.bin under m_statusPath. The I/O loader reads the bit/byte/word radio buttons and the
 * cmbIO selection, picks a grouping size and a data-type code from them, then walks the standard,
 * extended and FBus blocks in that order and hands each one to AddIOGridRows. Each maintenance
 * loader opens the health file through CWBCommon, reads HealthMonth, Health and HealthRateOffset
 * under a HEALTH/... key prefix, fills a health-info struct, and turns it into rows of the
 * DataTable bound to its grid. Each of those readers closes the file after its last read, and each
 * one clears its grid's ActiveRow at the end.
 */
using System;
using beldaNor;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace beldaTo
{
    internal partial class frmViewStatus : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds m_ioDataTable for the I/O type picked in cmbIO, grouped by the bit, byte or
        /// word view. All row indexes are bit positions divided by the group size, so the same
        /// configuration gives one row per bit, per byte or per 16-bit word.
        /// </summary>
        private void LoadIOStatusGrid()
        {
            // numOfBits is the group size (1, 8 or 16), and every bit position is divided by it.
            // numOfDT is the data-type code passed to AddIOGridRows. It runs from 0 to 8: inputs
            // take 0 to 2, outputs 3 to 5 and function keys 6 to 8, each in bit, byte, word order.
            int numOfBits = 0;
            int numOfDT = 0;
            // tmpBit is a running bit offset for the inputs and outputs, and the first row index
            // for the function keys. tmpBit2 is only used as the last function-key row index.
            int tmpBit = 0;
            int tmpBit2 = 0;
            int curBit = 0;
            UltraGridColumn column;

            // sCaption heads grid column 0 and sValueCaption heads column 1. Both depend only on
            // the view level.
            string sCaption = null;
            string sValueCaption = null;
            UltraGridBand band;
            numOfBits = 0;
            numOfDT = 0;
            numOfDT = 0;
            tmpBit2 = 0;
            tmpBit = 0;
            // When none of the three radio buttons is checked, radioLevel stays 0, so the grid
            // falls back to the bit view with a group size of 1.
            int radioLevel = 0;
            //determine view level
            if (this.optBits.Checked == true)
            {
                radioLevel = 0;
            }
            else if (this.optBytes.Checked == true)
            {
                radioLevel = 1;
            }
            else if (this.optWords.Checked == true)
            {
                radioLevel = 2;
            }
            // The byte and word views share one value-column caption, while the bit view uses its
            // own.
            switch (radioLevel)
            {
                case 0:
                    sCaption = CCaptions.GetCaption(1015);
                    sValueCaption = CCaptions.GetCaption(609);
                    // With a group size of 1 every bit becomes its own row, so the integer
                    // divisions below leave the positions unchanged.
                    numOfBits = 1;
                    break;
                case 1:
                    sCaption = CCaptions.GetCaption(1016);
                    sValueCaption = CCaptions.GetCaption(608);
                    numOfBits = 8;
                    break;
                case 2:
                    sCaption = CCaptions.GetCaption(1017);
                    sValueCaption = CCaptions.GetCaption(608);
                    numOfBits = 16;
                    break;
            }
            // BeginUpdate holds grid painting while the table is cleared and refilled, and the
            // finally block makes sure EndUpdate runs even if a row add throws.
            dgIO.BeginUpdate();
            // Clearing first matters because each AddIOGridRows call appends rows, so without it a
            // refresh would stack the new rows on top of the old ones.
            m_ioDataTable.Clear();
            try
            {
                // Display inputs
                switch (cmbIO.SelectedIndex)
                {
                    // standard inputs
                    case 0:
                        // Standard inputs map the bit/byte/word levels to the data-type codes 0, 1
                        // and 2.
                        switch (radioLevel)
                        {
                            case 0:
                                // bits
                                numOfDT = 0;
                                break;
                            case 1:
                                // bytes
                                numOfDT = 1;
                                break;
                            case 2:
                                // words
                                numOfDT = 2;
                                break;
                        }
                        break;
                    // standard outputs
                    case 1:
                        // Standard outputs use the same level order, shifted up by three to the
                        // codes 3, 4 and 5.
                        switch (radioLevel)
                        {
                            case 0:
                                // bits
                                numOfDT = 3;
                                break;
                            case 1:
                                // bytes
                                numOfDT = 4;
                                break;
                            case 2:
                                // words
                                numOfDT = 5;
                                break;
                        }
                        break;
                    // Function Keys
                    case 2:
                        // Function keys have no configuration block. Their row range is fixed here
                        // instead: from 0 to tmpBit2, with a code from 6 to 8.
                        switch (radioLevel)
                        {
                            case 0:
                                // bits
                                tmpBit = 0;
                                // In the bit view the rows run from index 0 through 0xff.
                                tmpBit2 = 0xff;
                                numOfDT = 6;
                                break;
                            case 1:
                                // bytes						
                                tmpBit = 0;
                                // In the byte view the rows run from index 0 through 0x1f.
                                tmpBit2 = 0x1f;
                                numOfDT = 7;
                                break;
                            case 2:
                                // words
                                tmpBit = 0;
                                // In the word view the rows run from index 0 through 0xf.
                                tmpBit2 = 0xf;
                                numOfDT = 8;
                                break;
                        }
                        break;
                }


                // in case combo selected standard inputs or outputs
                // adds rows from standard inputs or outputs
                switch (cmbIO.SelectedIndex)
                {
                    case 0:
                        // Standard inputs start at display offset 0, and their first and last bit
                        // are scaled to the current group size. In the byte view, for example,
                        // bits 0 to 15 become rows 0 to 1.
                        AddIOGridRows(0, m_controller.IOConfiguration.standardInputs.firstBit / numOfBits, m_controller.IOConfiguration.standardInputs.lastBit / numOfBits, numOfDT);
                        // From here on tmpBit counts how many input bits come before the next
                        // block. Each installed extended block then starts where the earlier
                        // blocks ended.
                        tmpBit = m_controller.IOConfiguration.standardInputs.numOfBits;
                        // adds extended inputs
                        for (curBit = 0; curBit < m_controller.IOConfiguration.extendedInputs.GetLength(0); curBit++)
                        {
                            if (m_controller.IOConfiguration.extendedInputs[curBit].installed == true)
                            {
                                // The start offset is the running bit count divided by the group
                                // size. If 32 bits come before this block in the byte view, its
                                // rows start at 32 / 8 = 4. Integer division drops any remainder,
                                // so a block that does not end on a group boundary shifts the next
                                // start down.
                                AddIOGridRows(tmpBit / numOfBits, m_controller.IOConfiguration.extendedInputs[curBit].firstBit / numOfBits, m_controller.IOConfiguration.extendedInputs[curBit].lastBit / numOfBits, numOfDT);
                                // Only installed blocks add to the offset, so a block that is not
                                // installed leaves no gap in the numbering.
                                tmpBit += m_controller.IOConfiguration.extendedInputs[curBit].numOfBits;
                            }
                        }
                        // adds FBus inputs
                        if (m_controller.IOConfiguration.fbusInputs.installed == true)
                        {
                            // The FBus block is placed after all the installed extended inputs,
                            // and nothing else follows it, so tmpBit is not advanced after it.
                            AddIOGridRows(tmpBit / numOfBits, m_controller.IOConfiguration.fbusInputs.firstBit / numOfBits, m_controller.IOConfiguration.fbusInputs.lastBit / numOfBits, numOfDT);
                        }
                        break;
                    case 1:
                        AddIOGridRows(0, m_controller.IOConfiguration.standardOutputs.firstBit / numOfBits, m_controller.IOConfiguration.standardOutputs.lastBit / numOfBits, numOfDT);
                        tmpBit = m_controller.IOConfiguration.standardOutputs.numOfBits;
                        // adds extended outputs
                        for (curBit = 0; curBit < m_controller.IOConfiguration.extendedOutputs.GetLength(0); curBit++)
                        {
                            if (m_controller.IOConfiguration.extendedOutputs[curBit].installed == true)
                            {
                                AddIOGridRows(tmpBit / numOfBits, m_controller.IOConfiguration.extendedOutputs[curBit].firstBit / numOfBits, m_controller.IOConfiguration.extendedOutputs[curBit].lastBit / numOfBits, numOfDT);
                                tmpBit += m_controller.IOConfiguration.extendedOutputs[curBit].numOfBits;
                            }
                        }
                        // adds FBus outputs
                        if (m_controller.IOConfiguration.fbusOutputs.installed == true)
                        {
                            // The outputs go through the same sequence as the inputs: standard
                            // first, then the installed extended blocks in array order, then FBus.
                            AddIOGridRows(tmpBit / numOfBits, m_controller.IOConfiguration.fbusOutputs.firstBit / numOfBits, m_controller.IOConfiguration.fbusOutputs.lastBit / numOfBits, numOfDT);
                        }
                        break;
                    // in case combo selected function keys
                    case 2:
                        // Function keys are added in one call, using the fixed range set in the
                        // first switch. For any other cmbIO index no rows are added, but the
                        // column headers are still renamed.
                        AddIOGridRows(0, tmpBit, tmpBit2, numOfDT);
                        break;
                }
                // The headers are set on band 0 after the rows are added, since the captions
                // depend on the view level and not on the data.
                band = dgIO.DisplayLayout.Bands[0];

                // Change headers
                column = band.Columns[0];
                column.Header.Caption = sCaption;
                column = band.Columns[1];
                column.Header.Caption = sValueCaption;
            }
            finally
            {
                // EndUpdate must pair with BeginUpdate, or the grid would stay frozen.
                dgIO.EndUpdate();
            }
            ecCore.MyDoEvents(); // To stop flickering clear the datatable whilst disabled.

        }

        /// <summary>
        /// Rebuilds the controller grid so that it always holds exactly one battery row. Unlike the
        /// robot loaders, it adds this row even when the stored health value is negative.
        /// </summary>
        private void LoadMaintController()
        {
            DataRow dr = null;
            
            beldaNor.CWBCommon commonWB = null;
            DataTable m_controllerDataTable = null;
            string sHealthPath = null;

            m_controllerDataTable = null;

            dr = null;

            float fHealth = 0;
            int rowCnt = 0;
            object[] oEmpty;
            bool bHealthChecked;
            int iEnabled = 0;
            float fMo = 0.0F;
            CController.SControllerHealthInfo healthInfo = new CController.SControllerHealthInfo();

            commonWB = new beldaNor.CWBCommon();
            fHealth = 0;

            // EnvOpenFile returns whether the health file could be opened. Every EnvGetValue call
            // below depends on it, and the else branch marks the status NotSet.
            bHealthChecked = commonWB.EnvOpenFile((m_statusPath + @"\HealthRBnew.bin"));
            if (bHealthChecked)
            {
                oEmpty = new object[] { };
                // The format string has no placeholders, so the empty argument array leaves the
                // key prefix as written.
                sHealthPath = string.Format("HEALTH/Controller/", oEmpty);
                // Each EnvGetValue call passes a default, which is used when the key is absent: 0
                // months, or -1 for Health.
                healthInfo.MonthsRemaining = commonWB.EnvGetValue(sHealthPath + "HealthMonth", 0);
                // A Health value of -1 or lower marks the part as not enabled. Any value of zero
                // or more enables it.
                fHealth = commonWB.EnvGetValue(sHealthPath + "Health", -1);

                if (fHealth >= 0)
                {
                    iEnabled = 1;
                }
                else
                {
                    iEnabled = 0;
                }
                healthInfo.Enabled = iEnabled != 0;
                // The consumption rate is the stored health plus its offset. For example, Health
                // 2.5 with an offset of 0.5 gives 3.0, and a missing Health with no offset gives
                // -1.
                healthInfo.ConsumptionRate = (float)(fHealth + commonWB.EnvGetValue(sHealthPath + "HealthRateOffset", 0.0F));
                // Reserved is the status used whenever the file was read. NotSet is used only when
                // opening it failed.
                healthInfo.Status = CController.EHealthStatus.Reserved;
                commonWB.EnvCloseFile();
            }
            else
            {
                // On this path MonthsRemaining, Enabled and ConsumptionRate keep whatever the
                // newly constructed info holds.
                healthInfo.Status = CController.EHealthStatus.NotSet;
            }

            healthInfo.PartType = CController.EControllerPartType.Battery;

            // The DataTable is the one already bound to dgController, so it must have been
            // assigned as the DataSource before this runs. Rows are cleared through it so that the
            // grid and the table stay the same object.
            m_controllerDataTable = (DataTable)dgController.DataSource;
            // Clearing first means that repeated loads replace the single row instead of adding
            // another one.
            m_controllerDataTable.Rows.Clear();

            dr = m_controllerDataTable.NewRow();

            dr["Part"] = CCaptions.GetCaption(3439);

            // rowCnt is never changed from 0, so the months cell is blank only when the health
            // file could not be read.
            if ((rowCnt != 0) || healthInfo.Status == CController.EHealthStatus.NotSet)
            {
                dr["Months Remaining"] = "";
            }
            else
            {
                fMo = healthInfo.MonthsRemaining;
                // The months are formatted with one decimal place, so a stored 12 shows as "12.0".
                dr["Months Remaining"] = fMo.ToString("0.0");
            }

            dr["Part Type"] = Convert.ToInt32(healthInfo.PartType);
            dr["consumption Value"] = healthInfo.ConsumptionRate;
            // Part type and status go into the table as their integer enum values, not as names.
            dr["Health Status"] = Convert.ToInt32(healthInfo.Status);

            m_controllerDataTable.Rows.Add(dr);
            // Clearing ActiveRow leaves the reloaded grid with no row selected.
            dgController.ActiveRow = null;
        }

        /// <summary>
        /// Shows the battery health of robot 1, read from the Joint_01/Kind_01 key. Unlike the
        /// controller row, this row is added only when the stored Health value is zero or more.
        /// </summary>
        private void LoadMaintRobotGeneral()
        {
            DataRow dr = null;
            
            beldaNor.CWBCommon commonWB = null;
            DataTable m_robotGeneralDataTable = null;

            string a;
            float fHealth = 0;
            bool bHealthChecked;
            int iEnabled = 0;
            float fMo = 0.0F;
            CController.SRobotHealthInfo healthInfo = new CController.SRobotHealthInfo();

            commonWB = new beldaNor.CWBCommon();
            fHealth = 0;

            // The label shows m_robotName, but the key below always reads robot number 1.
            lblRobotGen.Text = string.Format("Robot: {0}", m_robotName);

            bHealthChecked = commonWB.EnvOpenFile((m_statusPath + @"\HealthRBnew.bin"));
            if (bHealthChecked)
            {
                // The {0:00} format pads the robot number to two digits, so the prefix becomes
                // HEALTH/Robot_01/Joint_01/Kind_01/.
                a = string.Format("HEALTH/Robot_{0:00}/Joint_01/Kind_01/", 1);
                healthInfo.MonthsRemaining = commonWB.EnvGetValue(a + "HealthMonth", 0);
                fHealth = commonWB.EnvGetValue(a + "Health", -1);

                if (fHealth >= 0)
                {
                    iEnabled = 1;
                }
                else
                {
                    iEnabled = 0;
                }
                healthInfo.Enabled = iEnabled != 0;

                // This uses the same sum as the controller row: stored health plus
                // HealthRateOffset, with the offset defaulting to 0.
                healthInfo.ConsumptionRate = (float)(fHealth + commonWB.EnvGetValue(a + "HealthRateOffset", 0.0F));

                healthInfo.Status = CController.EHealthStatus.Reserved;
                commonWB.EnvCloseFile();
            }
            else
            {
                healthInfo.Status = CController.EHealthStatus.NotSet;
            }

            healthInfo.PartType = CController.ERobotPartType.Battery;

            // The grid is cleared whether or not the file opened, so a failed read leaves it empty
            // unless the constructed info is already enabled.
            m_robotGeneralDataTable = (DataTable)dgRobotGeneral.DataSource;
            m_robotGeneralDataTable.Rows.Clear();

            // A part with a negative Health value produces no row at all.
            if (healthInfo.Enabled)
            {
                dr = m_robotGeneralDataTable.NewRow();

                dr["Part"] = CCaptions.GetCaption(3439);

                if (healthInfo.Status == CController.EHealthStatus.NotSet)
                {
                    dr["Months Remaining"] = "";
                }
                else
                {
                    fMo = healthInfo.MonthsRemaining;
                    dr["Months Remaining"] = fMo.ToString("0.0");
                }

                dr["Part Type"] = Convert.ToInt32(healthInfo.PartType);
                dr["consumption Value"] = healthInfo.ConsumptionRate;
                dr["Health Status"] = Convert.ToInt32(healthInfo.Status);

                m_robotGeneralDataTable.Rows.Add(dr);
            }

            // The active row is cleared on every path, including when no row was added.
            dgRobotGeneral.ActiveRow = null;
        }

        /// <summary>
        /// Lists up to five wearing parts for joint m_maintJointNumber of robot 1, one row for each
        /// Kind key whose Health value is zero or more. The rows appear in the key order 05, 02,
        /// 04, 06, 03.
        /// </summary>
        private void LoadMaintRobotJoint()
        {
            DataRow dr = null;

            beldaNor.CWBCommon commonWB = null;
            DataTable m_robotJointDataTable = null;

            string a;
            float fHealth = 0;
            bool bHealthChecked;
            int iEnabled = 0;
            float fMo = 0.0F;
            CController.SRobotHealthInfo healthInfo = new CController.SRobotHealthInfo();


            commonWB = new beldaNor.CWBCommon();

            fHealth = 0;

            // The label shows the joint number as it is. The keys below pad it to two digits.
            lblRobotJoint.Text = string.Format("Robot: {0}, Joint: {1}", m_robotName, m_maintJointNumber);


            bHealthChecked = commonWB.EnvOpenFile((m_statusPath + @"\HealthRBnew.bin"));

            // When the file cannot be opened, the table is neither cleared nor refilled, so the
            // previous joint's rows stay on screen.
            if (bHealthChecked)
            {
                // The bound DataTable is fetched and cleared only after the file opens
                // successfully, inside this branch.
                m_robotJointDataTable = (DataTable)dgRobotJoint.DataSource;
                m_robotJointDataTable.Rows.Clear();

                // For joint 3 the prefix is HEALTH/Robot_01/Joint_03/Kind_05/. Joint 12 gives
                // Joint_12, because {1:00} only pads values below 10.
                a = string.Format("HEALTH/Robot_{0:00}/Joint_{1:00}/Kind_05/", 1, m_maintJointNumber);
                healthInfo.MonthsRemaining = commonWB.EnvGetValue(a + "HealthMonth", 0);
                fHealth = commonWB.EnvGetValue(a + "Health", -1);

                if (fHealth >= 0)
                {
                    iEnabled = 1;
                }
                else
                {
                    iEnabled = 0;
                }
                healthInfo.Enabled = iEnabled != 0;

                // The consumption value is the stored health plus its rate offset, which is the
                // same sum used for the other parts.
                healthInfo.ConsumptionRate = (float)(fHealth + commonWB.EnvGetValue(a + "HealthRateOffset", 0.0F));

                healthInfo.PartType = CController.ERobotPartType.Gear;
                healthInfo.Status = CController.EHealthStatus.Reserved;
                // One healthInfo is reused for all five parts. Each block overwrites
                // MonthsRemaining, Enabled, ConsumptionRate, PartType and Status before adding a
                // row, so no value carries over from the previous part.
                if (healthInfo.Enabled)
                {
                    dr = m_robotJointDataTable.NewRow();

                    dr["Part"] = CCaptions.GetCaption(3452);

                    if (healthInfo.Status == CController.EHealthStatus.NotSet)
                    {
                        dr["Months Remaining"] = "";
                    }
                    else
                    {
                        fMo = healthInfo.MonthsRemaining;
                        dr["Months Remaining"] = fMo.ToString("0.0");
                    }

                    dr["Part Type"] = Convert.ToInt32(healthInfo.PartType);
                    dr["consumption Value"] = healthInfo.ConsumptionRate;
                    dr["Health Status"] = Convert.ToInt32(healthInfo.Status);


                    m_robotJointDataTable.Rows.Add(dr);
                }

                // Kind_02 is read next and shown as a timing-belt row.
                a = string.Format("HEALTH/Robot_{0:00}/Joint_{1:00}/Kind_02/", 1, m_maintJointNumber);
                healthInfo.MonthsRemaining = commonWB.EnvGetValue(a + "HealthMonth", 0);

                fHealth = commonWB.EnvGetValue(a + "Health", -1);

                if (fHealth >= 0)
                {
                    iEnabled = 1;
                }
                else
                {
                    iEnabled = 0;
                }
                healthInfo.Enabled = iEnabled != 0;

                healthInfo.ConsumptionRate = (float)(fHealth + commonWB.EnvGetValue(a + "HealthRateOffset", 0.0F));

                healthInfo.PartType = CController.ERobotPartType.TimingBelt;
                healthInfo.Status = CController.EHealthStatus.Reserved;

                if (healthInfo.Enabled)
                {
                    dr = m_robotJointDataTable.NewRow();

                    dr["Part"] = CCaptions.GetCaption(3453);

                    if (healthInfo.Status == CController.EHealthStatus.NotSet)
                    {
                        dr["Months Remaining"] = "";
                    }
                    else
                    {
                        fMo = healthInfo.MonthsRemaining;
                        dr["Months Remaining"] = fMo.ToString("0.0");
                    }

                    dr["Part Type"] = Convert.ToInt32(healthInfo.PartType);
                    dr["consumption Value"] = healthInfo.ConsumptionRate;
                    dr["Health Status"] = Convert.ToInt32(healthInfo.Status);

                    m_robotJointDataTable.Rows.Add(dr);
                }

                // Kind_04 follows and is shown as a motor row.
                a = string.Format("HEALTH/Robot_{0:00}/Joint_{1:00}/Kind_04/", 1, m_maintJointNumber);
                healthInfo.MonthsRemaining = commonWB.EnvGetValue(a + "HealthMonth", 0);

                fHealth = commonWB.EnvGetValue(a + "Health", -1);

                if (fHealth >= 0)
                {
                    iEnabled = 1;
                }
                else
                {
                    iEnabled = 0;
                }
                healthInfo.Enabled = iEnabled != 0;

                healthInfo.ConsumptionRate = (float)(fHealth + commonWB.EnvGetValue(a + "HealthRateOffset", 0.0F));

                healthInfo.PartType = CController.ERobotPartType.Motor;
                healthInfo.Status = CController.EHealthStatus.Reserved;

                if (healthInfo.Enabled)
                {
                    dr = m_robotJointDataTable.NewRow();

                    dr["Part"] = CCaptions.GetCaption(3454);

                    if (healthInfo.Status == CController.EHealthStatus.NotSet)
                    {
                        dr["Months Remaining"] = "";
                    }
                    else
                    {
                        fMo = healthInfo.MonthsRemaining;
                        dr["Months Remaining"] = fMo.ToString("0.0");
                    }

                    dr["Part Type"] = Convert.ToInt32(healthInfo.PartType);
                    dr["consumption Value"] = healthInfo.ConsumptionRate;
                    dr["Health Status"] = Convert.ToInt32(healthInfo.Status);

                    m_robotJointDataTable.Rows.Add(dr);
                }

                // Kind_06 is read next, with the ball-screw-spline part type.
                a = string.Format("HEALTH/Robot_{0:00}/Joint_{1:00}/Kind_06/", 1, m_maintJointNumber);
                healthInfo.MonthsRemaining = commonWB.EnvGetValue(a + "HealthMonth", 0);
                fHealth = commonWB.EnvGetValue(a + "Health", -1);

                if (fHealth >= 0)
                {
                    iEnabled = 1;
                }
                else
                {
                    iEnabled = 0;
                }
                healthInfo.Enabled = iEnabled != 0;
                healthInfo.ConsumptionRate = (float)(fHealth + commonWB.EnvGetValue(a + "HealthRateOffset", 0.0F));

                healthInfo.PartType = CController.ERobotPartType.BallScrewSpline;
                healthInfo.Status = CController.EHealthStatus.Reserved;

                if (healthInfo.Enabled)
                {
                    dr = m_robotJointDataTable.NewRow();

                    dr["Part"] = CCaptions.GetCaption(3455);

                    if (healthInfo.Status == CController.EHealthStatus.NotSet)
                    {
                        dr["Months Remaining"] = "";
                    }
                    else
                    {
                        fMo = healthInfo.MonthsRemaining;
                        dr["Months Remaining"] = fMo.ToString("0.0");
                    }

                    dr["Part Type"] = Convert.ToInt32(healthInfo.PartType);
                    dr["consumption Value"] = healthInfo.ConsumptionRate;
                    dr["Health Status"] = Convert.ToInt32(healthInfo.Status);

                    m_robotJointDataTable.Rows.Add(dr);
                }

                // Kind_03 is the last key. It also uses the ball-screw-spline part type, but with
                // a different caption.
                a = string.Format("HEALTH/Robot_{0:00}/Joint_{1:00}/Kind_03/", 1, m_maintJointNumber);
                healthInfo.MonthsRemaining = commonWB.EnvGetValue(a + "HealthMonth", 0);


                fHealth = commonWB.EnvGetValue(a + "Health", -1);

                if (fHealth >= 0)
                {
                    iEnabled = 1;
                }
                else
                {
                    iEnabled = 0;
                }
                healthInfo.Enabled = iEnabled != 0;

                healthInfo.ConsumptionRate = (float)(fHealth + commonWB.EnvGetValue(a + "HealthRateOffset", 0.0F));

                healthInfo.PartType = CController.ERobotPartType.BallScrewSpline;
                healthInfo.Status = CController.EHealthStatus.Reserved;

                if (healthInfo.Enabled)
                {
                    dr = m_robotJointDataTable.NewRow();

                    dr["Part"] = CCaptions.GetCaption(3438);

                    if (healthInfo.Status == CController.EHealthStatus.NotSet)
                    {
                        dr["Months Remaining"] = "";
                    }
                    else
                    {
                        fMo = healthInfo.MonthsRemaining;
                        dr["Months Remaining"] = fMo.ToString("0.0");
                    }

                    dr["Part Type"] = Convert.ToInt32(healthInfo.PartType);
                    dr["consumption Value"] = healthInfo.ConsumptionRate;
                    dr["Health Status"] = Convert.ToInt32(healthInfo.Status);

                    m_robotJointDataTable.Rows.Add(dr);
                }
                // The file is closed only after all five keys have been read, so any new read must
                // go before this call.
                commonWB.EnvCloseFile();
            }
            // ActiveRow is cleared even when the file failed to open and the old rows were left in
            // place.
            dgRobotJoint.ActiveRow = null;



        }

    }
}
