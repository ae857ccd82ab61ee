/*
 * Checks the analysis classes on measurements built in memory: HCR ratios and their status bounds,
 * EIC element values and bands, the nerve-group ratio, the Analyst's per-point levels and library
 * matches, and the Ryodoraku texts. Each test wraps a Measurement in MeasurementResults and passes
 * it to the class under test. The constructor resets the test database first, and the Ryodoraku
 * test reads its expected texts from that database.
 */
using System.Data;
using DALVILIN.Class;
using Xunit;

namespace DALVILIN.Tests
{
    /// <summary>The rules of the analysis: HCR ratios, EIC elements, the Analyst's levels.</summary>
    public class AnalysisTests
    {
        public AnalysisTests() { TestDatabase.Reset(); }

        /// <summary>Every raw value 50 but the lung's (points in Measurement order).</summary>
        public static Measurement Uniform(decimal value, decimal lung)
        {
            Measurement m = new Measurement();
            // Points 0 and 1 take the lung value, so LungL, LungR and getLevel(0) see it; the
            // other 22 points take value.
            for (int i = 0; i < 24; i++) m.setValue(i, i < 2 ? lung : value);
            return m;
        }

        [Fact]
        public void HcrRatiosAndTheirZeroDivisors()
        {
            HCR hcr = new HCR(new MeasurementResults(Uniform(50, 50)));
            Assert.Equal(52.5m, hcr.objBodyEnergy.Value);
            Assert.Equal(600m / 660m, hcr.objMentalStateRatio.Value);
            Assert.Equal(1m, hcr.objMetabolismFunction.Value);
            Assert.Equal(1m, hcr.objMusculoskeletal.Value);
            Assert.Equal(1.1m, hcr.objBalanceofAutonomicNerve.Value);
            // The comment string shows the two sums whose quotient is the ratio, 600 over 660,
            // each with two decimals.
            Assert.Equal("Up 600.00 / Down 660.00", hcr.objMentalStateRatio.CommentString);
            // An all-zero measurement makes each ratio's divisor 0; every ratio must then come out
            // as 0 with status Lower.
            HCR zero = new HCR(new MeasurementResults(new Measurement()));
            foreach (HCRBase ratio in new HCRBase[] { zero.objMentalStateRatio, zero.objMetabolismFunction, zero.objMusculoskeletal, zero.objBalanceofAutonomicNerve })
            {
                Assert.Equal(0m, ratio.Value);
                Assert.Equal(HCRStatus.Lower, ratio.Status);
            }
        }

        [Fact]
        public void HcrStatusAtAndAroundItsBounds()
        {
            // 28 already counts as Normal and 59 already counts as Higher, so each bound belongs
            // to the band above it.
            Assert.Equal("Lower than average", new BodyEnergy(27.99m).getStatusString());
            Assert.Equal("Normal Range", new BodyEnergy(28).getStatusString());
            Assert.Equal(HCRStatus.Normal, new BodyEnergy(58.99m).Status);
            BodyEnergy high = new BodyEnergy(59);
            Assert.Equal("Higher than average", high.getStatusString());
            // For a Higher value the range runs from the upper bound 59 to 88.5, while the range
            // string still names the Normal band.
            Assert.Equal(59, high.getMin());
            Assert.Equal(88.5m, high.getMax());
            Assert.Equal("[28 - 59]", high.rpt_Range_string());
        }

        [Fact]
        public void EicElementsAndTheirStatusBounds()
        {
            Measurement m = Uniform(50, 30);
            m.LIntestineL = 20;
            m.LIntestineR = 20;
            MeasurementResults results = new MeasurementResults(m);
            EIC eic = new EIC(results);
            // Metal comes out as 10, the gap between the lung readings of 30 and the
            // large-intestine readings of 20; Water, with all its readings at 50, comes out as 0.
            Assert.Equal(10m, eic.Metal);
            Assert.Equal(0m, eic.Water);
            HCR hcr = new HCR(results);
            // The EIC bands are taken from the HCR of the same results: just under H1 - L1 is
            // Normal, H1 - L1 itself is Tolerable, and H2 - L2 is Imbalance.
            decimal normalTop = hcr.H1 - hcr.L1, tolerableTop = hcr.H2 - hcr.L2;
            Assert.Equal(EICStatus.Normal, eic.getEICStatus(normalTop - 0.01m));
            Assert.Equal(EICStatus.Tolerable, eic.getEICStatus(normalTop));
            Assert.Equal(EICStatus.Imbalance, eic.getEICStatus(tolerableTop));
            Assert.Equal(2 * tolerableTop, eic.getMaxValue(tolerableTop));
            Assert.Equal(normalTop, eic.getMinValue(normalTop));
        }

        [Fact]
        public void NervRatioIsTheHighestGroupSideOverTheLowest()
        {
            Measurement m = Uniform(50, 50);
            m.LungL = 110;
            MeasurementResults results = new MeasurementResults(m);
            // LungL at 110 makes its side 110 + 50 + 50 = 210, while every other side sums to 150,
            // so the ratio is the highest side over the lowest.
            Assert.Equal(210m / 150m, results.nervRatio);
            Assert.Equal(210m, results.MaxNervGroup);
        }

        [Theory]
        [InlineData(90, 0x04)]
        [InlineData(70, 0x02)]
        [InlineData(50, 0x01)]
        [InlineData(35, 0x08)]
        [InlineData(20, 0x10)]
        public void AnalystLevelOfAPoint(int lung, int level)
        {
            Assert.Equal(level, new Analyst(Uniform(50, lung)).getLevel(0));
        }

        [Fact]
        public void LibraryEntriesMatchWhenEveryPointHoldsItsLevel()
        {
            // Each case must match exactly the listed entries, so any extra match fails; lungs at
            // 20 match no entry of the seeded library.
            Assert.Equal(new[] { "Lung Excess" }, Names(new Analyst(Uniform(50, 70))));
            Assert.Equal(new[] { "Balanced Meridians" }, Names(new Analyst(Uniform(50, 50))));
            Assert.Empty(Names(new Analyst(Uniform(50, 20))));
        }

        private static string[] Names(Analyst analyst)
        {
            System.Collections.ArrayList names = new System.Collections.ArrayList();
            foreach (LibraryItem item in analyst.searchLibrary()) names.Add(item.EntryName);
            return (string[])names.ToArray(typeof(string));
        }

        [Fact]
        public void RyodorakuTextFollowsEachStatus()
        {
            // The expected texts are the Normal, Higher and Lower columns of the Body Energy row,
            // so the test checks which column each status picks, not the wording.
            DataRow row = DataAccess.getDataSet("Select * from RyordorakuAnalysis where Name='Body Energy'").Tables[0].Rows[0];
            Assert.Equal(row["Normal"], Text(Uniform(50, 50)));
            Assert.Equal(row["Higher"], Text(Uniform(100, 100)));
            Assert.Equal(row["Lower"], Text(Uniform(10, 10)));
        }

        private static string Text(Measurement m)
        {
            RyordorakuAnalysis analysis = new RyordorakuAnalysis(new HCR(new MeasurementResults(m)));
            Assert.Equal(5, analysis.Items.Count);
            return ((RyordorakuItem)analysis.Items[0]).StatusDescription;
        }
    }
}
