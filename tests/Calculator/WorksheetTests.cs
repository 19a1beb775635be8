using System;
using System.Drawing;
using System.Linq;
using SolmeRenCalculator;
using Xunit;

namespace Tests.Calculator
{
    /// <summary>
    /// Worksheet rows typed cell by cell, as the worksheet grid writes them; cells are split on spaces.
    /// </summary>
    static class Sheet
    {
        public static TestSeriesReplicateDictionary Fill(TestSeriesReplicateDictionary tsd, params string[] rows)
        {
            for (int i = 0; i < rows.Length; i++)
            {
                string[] cells = rows[i].Split(' ');
                for (int j = 0; j < cells.Length; j++)
                    tsd.Row(i).Replicate(j).Text = cells[j];
            }
            return tsd;
        }

        public static TestSeriesReplicateDictionary Rows(params string[] rows)
        {
            return Fill(new TestSeriesReplicateDictionary(), rows);
        }
    }

    public class WorksheetTests
    {
        [Fact]
        public void ControlSampleWorksheetGivesSdMeanAndN()
        {
            var calc = new ControlSampleCalculator(new TestSeriesReplicateDictionary());
            // Pasted from a spreadsheet; a control row takes one result, so column 2 is dropped.
            calc.PasteFromClipboard("48\t1\r\n50\t2\r\n52\t3\r\n", 0, 0);
            Assert.Equal(3, calc.ValidRows().Count);
            Assert.Equal(50, calc.Avg, 9);
            Assert.Equal(2, calc.AbsSd, 9);   // sqrt((4 + 0 + 4) / 2)
            Assert.Equal(4, calc.Sd, 9);      // 2 / 50 = 4 %
        }

        [Fact]
        public void RoutineSampleWorksheetGivesRangeAndPooledSd()
        {
            var level = new UncertaintySolver();
            var calc = level.RoutineSampleManager.Calculator;
            Sheet.Fill(calc.TestSeriesDictionary, "47 50 53", "97 100 103");
            // Ranges 6 and 6 at means 50 and 100: 12 % and 6 %, mean 9 %; d2(3) = 1.693.
            Assert.Equal(9, calc.AvgRange, 9);
            Assert.Equal(5.31601, calc.AvgSrFromRange, 5);        // 9 / 1.693
            // s = 3 in both rows, 6 % and 3 %: pooled sqrt((2*36 + 2*9) / (6 - 2)) = sqrt(22.5).
            Assert.Equal(4.74342, calc.SdPooled, 5);
            Assert.Equal(6, calc.AbsAvgRange, 9);
            Assert.Equal(3.54400, calc.AvgSrFromAbsRange, 5);     // 6 / 1.693
            Assert.Equal(3, calc.AbsSdPooled, 9);
            // What the routine-sample page reads through the level's manager.
            var rs = level.RoutineSampleManager;
            Assert.Equal(new double?[] { 50, 100 }, new[] { rs.AvgMin, rs.AvgMax });
            Assert.Equal(new int?[] { 2, 3 }, new[] { rs.RowCount, rs.ReplicateCount });
        }

        [Theory]
        [InlineData(new[] { "1,5", "2.5" }, 2.0)]   // comma or dot as decimal sign
        [InlineData(new[] { "", "3" }, 3.0)]        // an empty cell is skipped
        [InlineData(new[] { "3", "x" }, null)]      // one unreadable cell spoils the row
        [InlineData(new[] { "", "" }, null)]        // no result at all
        public void RowCountsOnlyWithReadableResults(string[] cells, double? avg)
        {
            var calc = new RoutineSampleCalculator(new TestSeriesReplicateDictionary());
            for (int j = 0; j < cells.Length; j++)
                calc.TestSeriesDictionary.Row(0).Replicate(j).Text = cells[j];
            Assert.Equal(avg.HasValue ? 1 : 0, calc.ValidRows().Count);
            if (avg.HasValue)
                Assert.Equal(avg.Value, calc.Avg, 9);
        }

        [Fact]
        public void RowColoursMarkUnreadableRowsAndWideRanges()
        {
            // Ranges 0, 0, 0 and 10 at mean 50: mean relative range 5 %, s = 5 / 1.128 = 4.43 %;
            // a range over 2.8 × 4.43 % × 50 = 6.2 is an outlier. The unreadable row is left out.
            var calc = new RoutineSampleCalculator(Sheet.Rows("50 50", "50 50", "50 50", "45 55", "50 x"));
            Assert.Equal(new[] { Color.Green, Color.Yellow, Color.Red },
                new[] { calc.GetRowColor(0), calc.GetRowColor(3), calc.GetRowColor(4) });
        }

        [Fact]
        public void ControlRowFarFromTheMeanIsAnOutlier()
        {
            // Mean 17.5: the row 40 is 129 % off it, the rows 10 are 43 % off.
            var calc = new ControlSampleCalculator(Sheet.Rows("10", "10", "10", "40"));
            Assert.Equal(new[] { Color.Green, Color.Yellow }, new[] { calc.GetRowColor(0), calc.GetRowColor(3) });
        }

        [Fact]
        public void PasteStopsAtTheLastReplicateColumn()
        {
            // A routine row takes 10 results, columns 0 to 9: pasting three from column 8 keeps two.
            var calc = new RoutineSampleCalculator(new TestSeriesReplicateDictionary());
            calc.PasteFromClipboard("1\t2\t3", 8, 0);
            Assert.Equal(new[] { 8, 9 }, calc.TestSeriesDictionary.Row(0).Replicates.Keys.OrderBy(k => k));
        }

        [Fact]
        public void WorksheetCannotBeDroppedAsNull()
        {
            var calc = new ControlSampleCalculator(new TestSeriesReplicateDictionary());
            Assert.Throws<ArgumentNullException>(() => calc.TestSeriesDictionary = null);
        }

        [Theory]
        [InlineData(0, "2 3")]   // later rows move up one number
        [InlineData(2, "1 2")]   // the last row just goes
        public void DeletingARowRenumbersTheRest(int row, string left)
        {
            var tsd = Sheet.Rows("1", "2", "3");
            tsd.Delete(row);
            Assert.Equal(left, string.Join(" ", Enumerable.Range(0, tsd.Rows.Count).Select(i => tsd.Rows[i].Replicate(0).Text)));
        }

        [Fact]
        public void TypedValueStandsForTheWorksheetUntilCleared()
        {
            var manager = new UncertaintySolver().ControlSampleManager;
            // No rows: the manager gives nothing where the calculator fails.
            Assert.Throws<ApplicationException>(() => manager.Calculator.SdPooled);
            Assert.Null(manager.SdPooled);
            Sheet.Fill(manager.Calculator.TestSeriesDictionary, "48", "50", "52");
            Assert.Equal(4, manager.Sd.Value, 9);   // 2 / 50 from the rows
            manager.Sd = 2.5;
            Assert.Equal(2.5, manager.Sd);
            manager.Sd = null;
            Assert.Equal(4, manager.Sd.Value, 9);
        }
    }
}
