/*
 * Keeps the data viewer form's charts and controls in step with the connected sensor.
 * rescaleCharts turns the sensor's per-axis ratings and the recorded high and low values into axis
 * ranges for the bar chart, the six single-axis charts and the combined line chart, all in the
 * selected force and torque units. The plot timer reads a frame and its status, hands the frame to
 * gage or force/torque processing and stops streaming on an InvalidDataException. A second timer
 * moves queued event text into the event list in batches. The other methods apply colors, grid
 * settings and unit labels, or open sensor and transform dialogs from the menus.
 */
using MiteDor;
using System;
using System.IO;
using System.Collections;
using System.Net.Sockets;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace FTDataViewer
{
    /// <summary> Summary description for frmDataViewer. </summary>
    public partial class frmDataViewer : System.Windows.Forms.Form
    {
        #region NonGenerated Members

        // Rescale chart axes
        private void rescaleCharts()
        {
            // Get maximum absolute value for the maximum F ratings and the maximum T ratings
            double maxForceRating = Math.Max(maxRatings[0], Math.Max(maxRatings[1], maxRatings[2]));
            // Indexes 0–2 of the rating arrays are the force axes and 3–5 the torque axes; this
            // split holds throughout the method.
            double maxTorqueRating = Math.Max(maxRatings[3], Math.Max(maxRatings[4], maxRatings[5]));

            // Convert to current units
            maxForceRating *= FORCE_TRANSFORMS[fUnit];
            maxTorqueRating *= TORQUE_TRANSFORMS[tUnit];

            // Set the charts to 10% larger ratings than the sensor's
            maxForceRating *= 1.1;
            maxTorqueRating *= 1.1;

            // Set the axes to -max and +max
            if (pnl_barChart.Visible)
            {
                // Fx, Fy, and Fz max/min
                chBar.ChartAreas[0].AxisY.Maximum = 0;
                // Area 0 covers only the negative half and area 1 only the positive half, so the
                // two areas together span -rating to +rating. AxisY carries torque and AxisY2
                // carries force.
                chBar.ChartAreas[0].AxisY.Minimum = -1 * maxTorqueRating;
                chBar.ChartAreas[0].AxisY2.Maximum = 0;
                chBar.ChartAreas[0].AxisY2.Minimum = -1 * maxForceRating;

                // Tx, Ty, and Tz max/min
                chBar.ChartAreas[1].AxisY.Maximum = maxTorqueRating;
                chBar.ChartAreas[1].AxisY.Minimum = 0;
                chBar.ChartAreas[1].AxisY2.Maximum = maxForceRating;
                chBar.ChartAreas[1].AxisY2.Minimum = 0;

                chBar.ChartAreas[0].RecalculateAxesScale();
                chBar.ChartAreas[1].RecalculateAxesScale();

                // Update the scale factor for the force and torque ratings
                scaleFactor = chBar.ChartAreas[1].AxisY2.Maximum / chBar.ChartAreas[1].AxisY.Maximum;
            }

            double[] maxValues = new double[6];

            // Cleared on every call so min/max lines from an earlier rescale do not pile up.
            chLine.ChartAreas[0].AxisY.StripLines.Clear();
            chLine.ChartAreas[0].AxisY2.StripLines.Clear();

            for (int i = 0; i < multichart.Length; i++)
            {
                double chartMaxValue;

                float transformedHighValues;
                float transformedLowValues;

                // Convert to current units
                if (i < 3)
                {
                    chartMaxValue = maxRatings[i] * FORCE_TRANSFORMS[fUnit];
                    transformedHighValues = highestRecorded[i] * FORCE_TRANSFORMS[fUnit];
                    transformedLowValues = lowestRecorded[i] * FORCE_TRANSFORMS[fUnit];
                }
                else 
                {
                    chartMaxValue = (maxRatings[i] * TORQUE_TRANSFORMS[tUnit]);
                    transformedHighValues = highestRecorded[i] * TORQUE_TRANSFORMS[tUnit];
                    transformedLowValues = lowestRecorded[i] * TORQUE_TRANSFORMS[tUnit];
                }

                double newRatingValue;
                try
                {
                    // The chart must fit whichever recorded extreme is larger in magnitude, e.g.
                    // high 30 and low -70 give 70.
                    newRatingValue = Math.Max(Math.Abs(transformedHighValues), Math.Abs(transformedLowValues));

                    // If the converted sensor rating is greater than the new plot rating, use that as the plot axis
                    // Otherwise, just use the plot axis rating.
                    if (newRatingValue < chartMaxValue * graphSettings.scalingLimit)
                    {
                        // Floor at a fraction of the sensor rating so a quiet signal does not zoom
                        // the axis in too far; with a rating of 100 and scalingLimit 0.5 the
                        // rating is at least 50.
                        newRatingValue = chartMaxValue * graphSettings.scalingLimit;
                    }

                    // Add min/max (high/low) lines either in addition to or based on selected axes
                    if (maxMinEnabled[i] && multichart[i].Enabled)
                    {
                        // Only one dashed line is drawn per axis, at the extreme that set the
                        // rating. When the floor above replaced the rating, it no longer equals
                        // |high|, so the line goes at the low value.
                        if (newRatingValue == Math.Abs(transformedHighValues))
                        {
                            if (i < 3)
                            {
                                // Force lines go on the primary Y axis and torque lines on AxisY2,
                                // matching the axes the series are plotted against.
                                chLine.ChartAreas[0].AxisY.StripLines.Add(new StripLine { BorderColor = chLine.Series[i].Color, IntervalOffset = transformedHighValues, BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash });
                            }
                            else
                            {
                                chLine.ChartAreas[0].AxisY2.StripLines.Add(new StripLine { BorderColor = chLine.Series[i].Color, IntervalOffset = transformedHighValues, BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash });
                            }
                        }
                        else
                        {
                            if (i < 3)
                            {
                                chLine.ChartAreas[0].AxisY.StripLines.Add(new StripLine { BorderColor = chLine.Series[i].Color, IntervalOffset = transformedLowValues, BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash });
                            }
                            else
                            {
                                chLine.ChartAreas[0].AxisY2.StripLines.Add(new StripLine { BorderColor = chLine.Series[i].Color, IntervalOffset = transformedLowValues, BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash });
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                    // If anything above throws, the axis falls back to the plain converted sensor
                    // rating with no floor or strip line.
                    newRatingValue = chartMaxValue;
                }

                // This is what sets the chart axes, set to 10% larger than the value which should always be visible
                maxValues[i] = newRatingValue * 1.1;

                // Make sure new chart value is not degenerate
                if (maxValues[i] < chartMaxValue * graphSettings.scalingLimit)
                {
                    // The 10% margin can only raise the value, so this check matters mainly for
                    // the catch path or a negative scalingLimit.
                    maxValues[i] = chartMaxValue * graphSettings.scalingLimit;
                }
            }

            // Get maximum values
            double maxF = Math.Max(maxValues[0], Math.Max(maxValues[1], maxValues[2]));
            // The combined chart shares one force axis and one torque axis, so each uses the
            // largest of its three per-axis ranges.
            double maxT = Math.Max(maxValues[3], Math.Max(maxValues[4], maxValues[5]));

            // Determine X-Axis Scrolling
            int ScrollSize = 0;
            if (graphSettings.xAxisType)
            {
                // With xAxisType set, the visible window is counted in data frames.
                ScrollSize = numPoints; //# data frames
            }
            else
            {
                // Integer arithmetic: 500 points at a sampleRate of 1000 gives 500. A sampleRate
                // of zero would throw DivideByZeroException here, outside the try block.
                ScrollSize = numPoints * 1000 / graphSettings.sampleRate; //num seconds
            }

            // Set charts
            if (pnl_multichart.Visible)
            {
                for (int i = 0; i < multichart.Length; i++)
                {
                    // Slightly more headroom above (2%) than below (1%). With maxValues 77 the
                    // axis runs from -77.77 to 78.54 with gridlines every 19.25, offset by 0.77.
                    multichart[i].ChartAreas[0].AxisY.Maximum = (maxValues[i]) * 1.02;
                    multichart[i].ChartAreas[0].AxisY.Minimum = -1 * (maxValues[i]) * 1.01;
                    multichart[i].ChartAreas[0].AxisY.Interval = (maxValues[i]) * .25;
                    multichart[i].ChartAreas[0].AxisY.IntervalOffset = (maxValues[i]) * .01;
                    multichart[i].ChartAreas[0].RecalculateAxesScale();
                    multichart[i].ChartAreas[0].AxisX.ScaleView.Size = ScrollSize;
                }

            }

            if (pnl_lineChart.Visible)
            {
                // Setting an axis property to the value it already has is skipped, so
                // RecalculateAxesScale runs at most once and only when some range or interval
                // changed.
                bool rescale = false; //only recalc axes if necessary

                if (chLine.ChartAreas[0].AxisY.Maximum != maxF * 1.02)
                {
                    chLine.ChartAreas[0].AxisY.Maximum = maxF * 1.02;
                    rescale = true;
                }
                if (chLine.ChartAreas[0].AxisY.Minimum != -1 * maxF * 1.01)
                {
                    chLine.ChartAreas[0].AxisY.Minimum = -1 * maxF * 1.01;
                    rescale = true;
                }
                if (chLine.ChartAreas[0].AxisY2.Maximum != maxT * 1.02)
                {
                    chLine.ChartAreas[0].AxisY2.Maximum = maxT * 1.02;
                    rescale = true;
                }
                if (chLine.ChartAreas[0].AxisY2.Minimum != -1 * maxT * 1.01)
                {
                    chLine.ChartAreas[0].AxisY2.Minimum = -1 * maxT * 1.01;
                    rescale = true;
                }

                // The scroll window is set on every call, whether or not the Y axes changed.
                chLine.ChartAreas[0].AxisX.ScaleView.Size = ScrollSize;

                // 0.25 intervals for better division of y-axis
                if (chLine.ChartAreas[0].AxisY.Interval != maxF * .25)
                {
                    chLine.ChartAreas[0].AxisY.Interval = maxF * .25;
                    rescale = true;
                }
                if (chLine.ChartAreas[0].AxisY.IntervalOffset != maxF * .01)
                {
                    chLine.ChartAreas[0].AxisY.IntervalOffset = maxF * .01;
                    rescale = true;
                }
                if (chLine.ChartAreas[0].AxisY2.Interval != maxT * .25)
                {
                    chLine.ChartAreas[0].AxisY2.Interval = maxT * .25;
                    rescale = true;
                }

                if (chLine.ChartAreas[0].AxisY2.IntervalOffset != maxT * .01)
                {
                    chLine.ChartAreas[0].AxisY2.IntervalOffset = maxT * .01;
                    rescale = true;
                }

                if (rescale)
                {
                    chLine.ChartAreas[0].RecalculateAxesScale();
                }
            }
        }

        private void sensorInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modeless, so the main form keeps updating while the info window is open.
            frmSensorInfo SensorInfo = new frmSensorInfo(mySensor);
            SensorInfo.Show();
        }

        private void sensorSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Modal with this form as owner; the settings form also receives this form.
            using (frmSensorSettings SensorSettings = new frmSensorSettings(mySensor, this))
            {
                SensorSettings.ShowDialog(this);
                SensorSettings.Dispose();
            }
        }

        private void SetToolTips()
        {
            // One ToolTip instance serves every control listed below.
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(this.lblFxColor, "Change the color associated with Fx.");
            toolTip.SetToolTip(this.lblFyColor, "Change the color associated with Fy.");
            toolTip.SetToolTip(this.lblFzColor, "Change the color associated with Fz.");
            toolTip.SetToolTip(this.lblTxColor, "Change the color associated with Tx.");
            toolTip.SetToolTip(this.lblTyColor, "Change the color associated with Ty.");
            toolTip.SetToolTip(this.lblTzColor, "Change the color associated with Tz.");
            toolTip.SetToolTip(this.cbFxEnabled, "Enable or disable display of the Fx axis.");
            toolTip.SetToolTip(this.cbFyEnabled, "Enable or disable display of the Fy axis.");
            toolTip.SetToolTip(this.cbFzEnabled, "Enable or disable display of the Fz axis.");
            toolTip.SetToolTip(this.cbTxEnabled, "Enable or disable display of the Tx axis.");
            toolTip.SetToolTip(this.cbTyEnabled, "Enable or disable display of the Ty axis.");
            toolTip.SetToolTip(this.cbTzEnabled, "Enable or disable display of the Tz axis.");
            toolTip.SetToolTip(this.btnStartStop, "Start or stop the data stream from the current sensor.");
            toolTip.SetToolTip(this.btnBias, "Zero out all axes.");
            toolTip.SetToolTip(this.btnUnbias, "Remove current bias transformations.");
            toolTip.SetToolTip(this.btnCollapse, "Toggle display of sidebar panel.");
            toolTip.SetToolTip(this.btnEventLog, "Toggle display of the event log.");
            toolTip.SetToolTip(this.btnEventLog2, "Toggle display of the event log.");
            toolTip.SetToolTip(this.btnMaxMin, "Toggle display of max and min values on the charts.");
        }

        // Added function to handle when Connect To Sensor... is clicked.
        private void setUpSensorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal: the connection dialog blocks until closed and is disposed right after.
            frmConnection myConnection = new frmConnection(this);
            myConnection.ShowDialog();
            myConnection.Dispose();
        }

        // Function to stop streaming and logging 
        private void stopStreamAndLog()
        {
            // The null-conditional yields null when there is no sensor, and comparing with true
            // turns that into false, so the menu items stay as they are. Only a "Serial Axia"
            // sensor has its info and settings items re-enabled and their tooltips cleared here.
            if (mySensor?.getSensorType().Equals("Serial Axia") == true)
            {
                sensorSettingsToolStripMenuItem.Enabled = true;
                sensorInfoToolStripMenuItem.Enabled = true;
                sensorInfoToolStripMenuItem.ToolTipText = "";
                sensorSettingsToolStripMenuItem.ToolTipText = "";
            }

            loggingSettingsToolStripMenuItem.Enabled = true;
            // Skipped when no sensor is set; the flags, buttons and timer below are reset either
            // way.
            mySensor?.stopStreaming();
            logging = false;
            reading = false;
            btnStartStop.Text = "Start Reading";
            btnStartStopLog.Text = "Start Logging";
            // Logging cannot be started again until reading restarts, which presumably re-enables
            // this button.
            btnStartStopLog.Enabled = false;
            // Stopping the plot timer ends the calls to readNextFrame.
            tmrPlotTimer.Stop();
        }

        // Adds array data from Events ArrayList to the event data listbox
        // Was added to alieviate lagging CPU Utilization
        private void tmrLogTimer_Tick(object sender, EventArgs e)
        {
            if (events.Count > 0)
            {
                int visibleRows = lstEvents.ClientSize.Height / lstEvents.ItemHeight;
                // Treated as "at the bottom" within 20 rows of the end: with 100 items and 10
                // visible rows, any TopIndex of 70 or more counts. Measured before the new items
                // are added.
                bool isBottomRow = lstEvents.TopIndex >= (lstEvents.Items.Count - visibleRows - 20);

                lstEvents.BeginUpdate();
                // BeginUpdate/EndUpdate wrap the whole batch so the list repaints once rather than
                // once per item.
                lstEvents.Items.AddRange(events.ToArray());
                lstEvents.EndUpdate();

                // Cleared only after copying, so each queued entry is shown once.
                events.Clear();
                if (isBottomRow)
                {
                    // Selecting the last item scrolls it into view, and resetting to -1 removes
                    // the selection. The list follows new entries only when the user had not
                    // scrolled up.
                    lstEvents.SelectedIndex = lstEvents.Items.Count - 1;
                    lstEvents.SelectedIndex = -1;
                }
            }
        }

        // Called every 1/fps seconds, reads data from the sensor and updates displays.
        private void tmrPlotTimer_Tick(object sender, System.EventArgs e)
        {
            // Check for errors
            try
            {
                // Request and read latest data
                float[] sensorData = mySensor.readNextFrame();
                // Status is fetched after the frame so it describes the read that just happened.
                uint statusCode = mySensor.getStatus();

                //Process and draw data
                if (displayGages)
                {
                    processGageData(sensorData);
                }
                else
                {
                    // Exactly one of the two processors handles each frame, chosen by the
                    // displayGages flag.
                    processFTData(sensorData);
                }

                // Check to see if there are any reported errors
                checkStatus(statusCode);
            }
            catch (System.Exception myException)
            {
                // Output exception message
                logEvent(myException.Message, true);

                // Stop reading/logging
                if (myException.GetType().Equals(typeof(System.IO.InvalidDataException)))
                {
                    // The type check is exact, so subclasses of InvalidDataException do not stop
                    // the stream. Every other exception, including a null sensor, is only logged
                    // and the timer keeps ticking.
                    stopStreamAndLog();
                }
            }

        }

        // Open window to set up the tool transform for this app.
        private void toolTransformationsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            using (frmToolTransformation toolTransformWindow = new frmToolTransformation())
            {
                if (toolTransformWindow.ShowDialog(this) == DialogResult.OK)
                {
                    // toolSettings is replaced only on OK; cancelling leaves the previous
                    // transform in place.
                    toolSettings = toolTransformWindow.ReturnValue;
                }
                toolTransformWindow.Dispose();
            }

        }


        // Updates chart colors, based on legend colors.
        private void updateChartColors()
        {
            // Update display charts
            for (int i = 0; i < multichart.Length; i++)
            {
                multichart[i].Series[0].Color = legendColors[i].ForeColor;
                chLine.Series[i].Color = legendColors[i].ForeColor;
                // The combined chart holds two series per axis, at i and 6 + i, and both take that
                // axis's legend color.
                chLine.Series[6 + i].Color = legendColors[i].ForeColor;
            }
            for (int count = 0; count < chBar.Series[0].Points.Count; ++count)
            {
                // The bar chart lists its points in reverse axis order, so point 5 belongs to axis
                // 0. Series 0 and 2 are recolored; series 1 is not touched here.
                chBar.Series[0].Points[5 - count].Color = legendColors[count].ForeColor;
                chBar.Series[2].Points[5 - count].Color = legendColors[count].ForeColor;
            }

            // Update event log colors
            System.Windows.Media.Color[] colors = new System.Windows.Media.Color[6];
            for (int i = 0; i < 6; i++)
            {
                colors[i] = System.Windows.Media.Color.FromArgb(legendColors[i].ForeColor.A, legendColors[i].ForeColor.R, legendColors[i].ForeColor.G, legendColors[i].ForeColor.B);
            }
        }

        // Updates checkbox setting for tick grid
        private void updateTickGrid()
        {
            // Update Lined Chart
            chLine.ChartAreas[0].AxisY.MajorTickMark.Enabled = graphSettings.tickGridY[0];
            // Each tickGrid array uses a fixed layout: [0] major tick marks, [1] minor tick marks,
            // [2] major grid, [3] minor grid.
            chLine.ChartAreas[0].AxisY.MinorTickMark.Enabled = graphSettings.tickGridY[1];
            chLine.ChartAreas[0].AxisX.MajorTickMark.Enabled = graphSettings.tickGridX[0];
            chLine.ChartAreas[0].AxisX.MinorTickMark.Enabled = graphSettings.tickGridX[1];
            chLine.ChartAreas[0].AxisY.MajorGrid.Enabled = graphSettings.tickGridY[2];
            chLine.ChartAreas[0].AxisY.MinorGrid.Enabled = graphSettings.tickGridY[3];
            chLine.ChartAreas[0].AxisX.MajorGrid.Enabled = graphSettings.tickGridX[2];
            chLine.ChartAreas[0].AxisX.MinorGrid.Enabled = graphSettings.tickGridX[3];

            // Update multi chart
            for (int i = 0; i < multichart.Length; i++)
            {
                multichart[i].ChartAreas[0].AxisY.MajorTickMark.Enabled = graphSettings.tickGridY[0];
                multichart[i].ChartAreas[0].AxisY.MinorTickMark.Enabled = graphSettings.tickGridY[1];
                multichart[i].ChartAreas[0].AxisX.MajorTickMark.Enabled = graphSettings.tickGridX[0];
                multichart[i].ChartAreas[0].AxisX.MinorTickMark.Enabled = graphSettings.tickGridX[1];
                multichart[i].ChartAreas[0].AxisY.MajorGrid.Enabled = graphSettings.tickGridY[2];
                multichart[i].ChartAreas[0].AxisY.MinorGrid.Enabled = graphSettings.tickGridY[3];
                multichart[i].ChartAreas[0].AxisX.MajorGrid.Enabled = graphSettings.tickGridX[2];
                multichart[i].ChartAreas[0].AxisX.MinorGrid.Enabled = graphSettings.tickGridX[3];
                // Line widths are applied to the single-axis series and to combined-chart series
                // 0–5, not to series 6–11.
                multichart[i].Series[0].BorderWidth = graphSettings.lineWidths[i];
                chLine.Series[i].BorderWidth = graphSettings.lineWidths[i];
            }
        }

        // Updates the force units for each chart, following rescalling.
        private void updateUnitLabels()
        {
            // Update unit labels
            lblFx1.Text = fUnits[fUnit];
            lblFy1.Text = fUnits[fUnit];
            lblFz1.Text = fUnits[fUnit];
            lblTx1.Text = tUnits[tUnit];
            lblTy1.Text = tUnits[tUnit];
            lblTz1.Text = tUnits[tUnit];
            for (int i = 0; i < 3; i++)
            {
                // Keeps the first five characters of the legend text and swaps the rest for the
                // unit name. Text shorter than five characters would make Substring throw
                // ArgumentOutOfRangeException.
                legendLabels[i].Text = legendLabels[i].Text.Substring(0, 5) + fUnits[fUnit];
            }
            for (int i = 3; i < 6; i++)
            {
                legendLabels[i].Text = legendLabels[i].Text.Substring(0, 5) + tUnits[tUnit];
            }
            // In the chart control's Axes collection, index 1 is the primary Y axis and index 3 is
            // Y2, matching force on AxisY and torque on AxisY2 elsewhere.
            chLine.ChartAreas[0].Axes[1].Title = "Force - " + fUnits[fUnit];
            chLine.ChartAreas[0].Axes[3].Title = "Torque - " + tUnits[tUnit];
            ch_fx.ChartAreas[0].AxisY.Title = "Force - " + fUnits[fUnit];
            ch_fy.ChartAreas[0].AxisY.Title = "Force - " + fUnits[fUnit];
            ch_fz.ChartAreas[0].AxisY.Title = "Force - " + fUnits[fUnit];
            ch_tx.ChartAreas[0].AxisY.Title = "Torque - " + tUnits[tUnit];
            ch_ty.ChartAreas[0].AxisY.Title = "Torque - " + tUnits[tUnit];
            ch_tz.ChartAreas[0].AxisY.Title = "Torque - " + tUnits[tUnit];

            // Keeps the unit combo boxes in line with fUnit and tUnit, as the unit arrays use the
            // same indexes.
            cbForceUnit.SelectedIndex = fUnit;
            cbTorqueUnit.SelectedIndex = tUnit;
        }

        // Updates the force and torque units on the sensor.
        private void updateUnits()
        {
            // Only the sensor is changed here; the labels and axis ranges on screen are updated by
            // updateUnitLabels and rescaleCharts.
            mySensor.setForceUnits(fUnit);
            mySensor.setTorqueUnits(tUnit);
        }

        //This allows access to the sensor webpage
        private void viewWebpageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The sensor's port name is used as the host part of an http URL and opened with
                // the system's default handler.
                System.Diagnostics.Process.Start("http://" + mySensor.getPortName());
            }
            catch
            {
                // The bare catch covers every failure, including a missing sensor, and reports
                // each one as a connection problem.
                MessageBox.Show("Unable to access the sensor webpage. Please check your connection to the sensor.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }
        
        #endregion

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose, not
            // when called from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
