/*
 * Draws a 3D pie of completed against open tasks into a chart control supplied by the caller.
 * DrawChart sets up a single pie series and replaces whatever series the control held. It then
 * asks FindTasks to total the items into at most two buckets, keyed "Closed" and "Opened", and
 * adds one point for each non-zero bucket. The constructor flag sets the weight of each item: its
 * minutes when true, or 1 when false, so the slices compare either time or counts. FindTasks also
 * counts completed items in a field that the TaskCompletedCount property exposes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraCharts;
using NConstruct.Server.Common.Core.Localization;
using DallaNex.Server.Data.DallaNex.DTO;


namespace DallaNex.Client.Controls.Charts
{
    public class ClosedTasksPieChart
    {
        private readonly ChartControl _TasksPieChartControl;

        /// <summary>
        /// When true, each task is weighted by its minutes. When false, every task weighs 1, which
        /// turns the sums into counts.
        /// </summary>
        private readonly bool _ShowTimeWorkCompletion;

        /// <summary>
        /// Only FindTasks changes this, and only by increasing it, so it totals the completed items
        /// over every call made on this instance.
        /// </summary>
        private decimal _TaskCompletedCount;

        public ClosedTasksPieChart(ChartControl tasksPieChartControl, bool showTimeWorkCompletion)
        {
            _TasksPieChartControl = tasksPieChartControl;
            _ShowTimeWorkCompletion = showTimeWorkCompletion;
        }

        public decimal TaskCompletedCount
        {
            get { return _TaskCompletedCount; }
        }

        public void DrawChart(IList list)
        {
            var series1 = new Series("Series 1", ViewType.Pie3D);

            var pie3DSeriesView1 = new Pie3DSeriesView();
            var pointOptions1 = new PiePointOptions();
            var pointOptions2 = new PiePointOptions();
            var pie3DSeriesLabel1 = new Pie3DSeriesLabel();
            var pie3DSeriesLabel2 = new Pie3DSeriesLabel();
            var pie3DSeriesView2 = new Pie3DSeriesView();

            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesView2)).BeginInit();

            pie3DSeriesLabel1.Antialiasing = true;
            pie3DSeriesLabel1.BackColor = Color.Transparent;
            pie3DSeriesLabel1.Border.Color = Color.Transparent;
            pie3DSeriesLabel1.FillStyle.FillMode = FillMode.Empty;
            pie3DSeriesLabel1.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            pie3DSeriesLabel1.LineVisible = true;
            pie3DSeriesLabel1.Position = PieSeriesLabelPosition.Inside;
            pie3DSeriesLabel1.TextColor = Color.White;
            series1.Label = pie3DSeriesLabel1;
            // The legend and the slice labels both show each point as a whole-number percent of
            // the total. With 30 and 45 minutes, that reads 40% and 60%.
            pointOptions1.PointView = PointView.Values;
            pointOptions1.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            pointOptions1.ValueNumericOptions.Precision = 0;
            series1.LegendPointOptions = pointOptions1;
            series1.Name = "Series 1";
            pointOptions2.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            pointOptions2.ValueNumericOptions.Precision = 0;
            series1.PointOptions = pointOptions2;

            // Clearing first makes each call replace the previous chart rather than stack a new
            // series on top of it.
            _TasksPieChartControl.Series.Clear();

            Dictionary<string, PieData> pieData = FindTasks(list);

            foreach (var dictionary in pieData)
            {
                if ("Closed".Equals(dictionary.Key))
                {
                    var value = dictionary.Value.SumOfClosed;

                    // A bucket that sums to zero gets no slice at all. For example, completed
                    // tasks that all lack minutes sum to zero in time mode.
                    if (!(Equals(value, 0.0)) && value.HasValue)
                    {
                        series1.Points.AddRange(new SeriesPoint[] { new SeriesPoint(LocalizationManager.GetLocalizedText("Completed"), value) });
                    }
                }
                else
                {
                    var value = dictionary.Value.SumOfOpened;

                    if (!(Equals(value, 0.0)) && value.HasValue)
                    {
                        series1.Points.AddRange(new SeriesPoint[] { new SeriesPoint(LocalizationManager.GetLocalizedText("Opened"), value) });
                    }
                }
            }

            series1.SynchronizePointOptions = false;
            pie3DSeriesView1.ExplodeMode = PieExplodeMode.All;
            series1.View = pie3DSeriesView1;
            _TasksPieChartControl.Series.Add(series1);

            pie3DSeriesLabel2.LineVisible = true;

            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesView2)).EndInit();

            _TasksPieChartControl.RefreshData();
        }

        /// <summary>
        /// The dictionary holds a key only for states that actually occur, so an empty list gives
        /// an empty dictionary and no points. Every element must be an ICompletable, or the loop's
        /// cast throws. Example with minutes on: completed 30, completed with no minutes, and open
        /// 45 give Closed 30 and Opened 45. With minutes off, the same items give Closed 2 and
        /// Opened 1.
        /// </summary>
        public Dictionary<string, PieData> FindTasks(IList tasksData)
        {
            double? closedSum = 0;
            double? openedSum = 0;

            var pieData = new Dictionary<string, PieData>();
            foreach (ICompletable item in tasksData)
            {
                // Missing minutes count as 0, so such tasks add nothing in time mode but still
                // count as one in count mode.
                int? duration = item.DurationMinutes == null ? 0 : item.DurationMinutes.Value;
                if (!_ShowTimeWorkCompletion)
                {
                    duration= 1;
                }

                if (item.IsCompleted)
                {
                    PieData pieDataValue;
                    var dictionaryTryGetValue = pieData.TryGetValue("Closed", out pieDataValue);
                    if (!dictionaryTryGetValue)
                    {
                        pieDataValue = new PieData();
                        pieData.Add("Closed", pieDataValue);
                    }

                    // The running total is written back after every item, so the stored value ends
                    // as the full sum. It never becomes null, because both operands start
                    // non-null.
                    closedSum = closedSum + duration;
                    pieDataValue.SumOfClosed = closedSum;
                    _TaskCompletedCount++;
                }
                else
                {
                    PieData pieDataValue;
                    var dictionaryTryGetValue = pieData.TryGetValue("Opened", out pieDataValue);
                    if (!dictionaryTryGetValue)
                    {
                        pieDataValue = new PieData();
                        pieData.Add("Opened", pieDataValue);
                    }

                    openedSum = openedSum + duration;
                    pieDataValue.SumOfOpened = openedSum;
                }
            }

            return pieData;
        }

        /// <summary>
        /// Each instance fills only the sum that matches its dictionary key; the other property
        /// stays null.
        /// </summary>
        public class PieData
        {
            public double? SumOfClosed { get; set; }

            public double? SumOfOpened { get; set; }
        }
    }
}
