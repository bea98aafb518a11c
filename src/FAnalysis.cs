using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TagTracker
{
    /// <summary>
    /// Shows, for each reader, how many of the interrogation session's unique tags it detected.
    /// The figures are taken once when the dialog is created.
    /// </summary>
    public partial class FAnalysis : System.Windows.Forms.Form
    {
        public FAnalysis(List<ReaderClass> AReaderClasses, DataSetRecords AInterrogationTags)
        {
            InitializeComponent();

            int ATotalCount = AInterrogationTags.DataTableRecords.Count;
            foreach (ReaderClass AReaderClass in AReaderClasses)
            {
                int ACount = AReaderClass.Records.dataSetUniqueTags.DataTableRecords.Count;
                // With no tags at all the efficiency shows 0.0 % rather than a division by zero.
                double AEfficiency = 0;
                if (ATotalCount > 0)
                {
                    AEfficiency = 100.0 * ACount / ATotalCount;
                }
                dataGridViewAnalysis.Rows.Add(AReaderClass.GetReaderDescription(), ACount.ToString(), AEfficiency.ToString("0.0") + " %");
            }
            labelTotal.Text = "Total Unique Tag IDs: " + ATotalCount.ToString();
        }
    }
}
