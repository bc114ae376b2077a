/*
 * Checks MainKeyFiguresCalculation against small reports whose expected figures are worked out by
 * hand. CalcFigures copies company and auditor fields into a DatahubDto, and CalcSummaryFigures
 * gives ratios for one report. The Summed and Average variants combine a list of reports into a
 * single DatahubSummaryDto. The same builder reports feed all three summary methods, so the tests
 * compare the same ratios across them. A ratio with a zero or missing denominator is expected to
 * be null, and a figure's count includes only the reports that carry it.
 */
using System;
using System.Collections.Generic;
using Data.Model;
using Xunit;

namespace CVRConnect.Tests
{
    public class MainKeyFiguresCalculationTests
    {
        /// <summary>
        /// xUnit creates a new test class instance for each test, so each test gets its own
        /// calculation object.
        /// </summary>
        private readonly MainKeyFiguresCalculation _calculation = new MainKeyFiguresCalculation();

        private static Company TestCompany()
        {
            // The trailing spaces in the name and industry code let the tests check that results
            // come back trimmed.
            return new Company { CvrNumber = 12345678, Name = "Test ApS  ", Status = "Normal", IndustryCode = "4711  ", ZipCode = 8000 };
        }

        // Revenue, Assets, profit before tax, primo and ultimo equity of two years.
        private static List<Report> TwoReports()
        {
            return new List<Report>
            {
                new Report { Revenue = 1000, Assets = 800, ProfitLossFromOrdinaryActivitiesBeforeTax = 100, PrimoEquity = 300, UltimoEquity = 400 },
                new Report { Revenue = 2000, Assets = 1200, ProfitLossFromOrdinaryActivitiesBeforeTax = 300, PrimoEquity = 300, UltimoEquity = 600 }
            };
        }

        // Debt of 100 + 50 at primo and 300 + 150 at ultimo: 300 on average over the two balances.
        private static Report DebtReport()
        {
            return new Report
            {
                Revenue = 1900, Assets = 1000, ProfitLossFromOrdinaryActivitiesBeforeTax = 100, PrimoEquity = 600, UltimoEquity = 600,
                PrimoLongtermLiabilitiesOtherThanProvisions = 100, PrimoShorttermLiabilitiesOtherThanProvisions = 50,
                UltimoLongtermLiabilitiesOtherThanProvisions = 300, UltimoShorttermLiabilitiesOtherThanProvisions = 150,
                FinancingCosts = 30, FinancingIncome = 20, ProfitLossFromOrdinaryOperatingActivities = 100, ShorttermReceivables = 1250
            };
        }

        // The debt report, then profit/loss with primo equity only, then with both equities.
        private static List<Report> DebtAndEquityReports()
        {
            return new List<Report>
            {
                DebtReport(),
                new Report { ProfitLoss = 60, PrimoEquity = 300 },
                new Report { ProfitLoss = 225, PrimoEquity = 400, UltimoEquity = 500 }
            };
        }

        [Fact]
        public void CalcFigures_CopiesCompanyAndAuditorAndDerivesIncomeAndAssets()
        {
            // No Assets figure is set. Income before fair value adjustments is expected as 90 + 10
            // = 100, and assets as noncurrent 100 + current 50 = 150.
            var report = new Report
            {
                FairValueAdjustments = 10, ProfitLossFromOrdinaryOperatingActivities = 90,
                NoncurrentAssets = 100, CurrentAssets = 50,
                AuditorName = "Revisor A/S", AuditorCVR = "87654321", AuditorDescription = "Revision",
                TypeOfAuditorAssistance = "Revisionspåtegning", Remark = "Ingen"
            };

            DatahubDto result = _calculation.CalcFigures(report, TestCompany());

            Assert.Equal("Test ApS", result.CompanyName);
            Assert.Equal("4711", result.IndustryCode);
            Assert.Equal(12345678, result.CVRNumber);
            Assert.Equal("Revisor A/S", result.AuditorName);
            Assert.Equal("87654321", result.AuditorCVR);
            Assert.Equal("Revision", result.AuditorDescription);
            Assert.Equal("Revisionspåtegning", result.TypeOfAuditorAssistance);
            Assert.Equal("Ingen", result.Remark);
            Assert.Equal(100, result.IncomeBeforeFairValueAdjustments);
            Assert.Equal(150, result.Assets);
        }

        [Fact]
        public void CalcSummaryFigures_GivesRatiosOfOneReport()
        {
            // Return on assets is 200 / 1000 = 0.2, solidity is 600 / 1000 = 0.6, and working
            // capital is 400 - 150 = 250.
            var report = new Report
            {
                Revenue = 2000, Assets = 1000, ProfitLossFromOrdinaryActivitiesBeforeTax = 200, UltimoEquity = 600,
                CurrentAssets = 400, UltimoShorttermLiabilitiesOtherThanProvisions = 150, ShorttermReceivables = 250
            };

            DatahubSummaryDto result = _calculation.CalcSummaryFigures(report, TestCompany());

            Assert.Equal(0.2m, result.ReturnOnAssets);
            Assert.Equal(0.6m, result.SolidityRatio);
            Assert.Equal(250, result.WorkingCapital);
            // 250 / 1.25 = 200 without VAT; 2000 / 200 = 10 turns a year; 365 / 10 = 36 days
            Assert.Equal(36, result.DaysCreditDebtors);
            Assert.Equal(0.25m, result.Gearing);

            // The debt report has both primo and ultimo debt, so its figures rest on the 300
            // average: debt interest is 30 / 300 = 0.1 and gearing is 300 / 600 = 0.5.
            DatahubSummaryDto debt = _calculation.CalcSummaryFigures(DebtReport(), TestCompany());
            Assert.Equal(0.3m, debt.NetDebt);
            Assert.Equal(0.5m, debt.Gearing);
            Assert.Equal(0.1m, debt.DebtInterest);
            // 1250 / 1.25 = 1000 without VAT; 1900 / 1000 = 1.9 turns a year; 365 / 1.9 = 192 days
            Assert.Equal(192, debt.DaysCreditDebtors);
        }

        [Fact]
        public void CalcSummaryFigures_ZeroOrMissingDenominatorLeavesRatioEmpty()
        {
            // Assets of 0 and no short-term liabilities leave return on assets, solidity, working
            // capital and gearing empty. Profit and revenue still give an operating margin of 100
            // / 100 = 1.
            var report = new Report
            {
                Revenue = 100, Assets = 0, ProfitLossFromOrdinaryActivitiesBeforeTax = 100, UltimoEquity = 600,
                CurrentAssets = 400, ShorttermReceivables = 250
            };

            DatahubSummaryDto result = _calculation.CalcSummaryFigures(report, TestCompany());

            Assert.Null(result.ReturnOnAssets);
            Assert.Null(result.SolidityRatio);
            Assert.Null(result.WorkingCapital);
            // 100 / 200 is 0 turns a year: skipped
            Assert.Null(result.DaysCreditDebtors);
            Assert.Null(result.Gearing);
            Assert.Equal(1m, result.OperatingMargin);
        }

        [Fact]
        public void CalcSummaryFiguresSummed_SumsFiguresAndRatiosOverReports()
        {
            // Sums across both reports: return on assets is (100 + 300) / 2000 = 0.2 and solidity
            // is (400 + 600) / 2000 = 0.5. Return on equity is 400 over the summed equity
            // midpoints 350 + 450 = 800, which gives 0.5.
            List<DatahubSummaryDto> result = _calculation.CalcSummaryFiguresSummed(TwoReports());

            // Assert.Single also checks that the result holds exactly one entry.
            DatahubSummaryDto summed = Assert.Single(result);
            Assert.Equal(3000, summed.Revenue);
            Assert.Equal(2000, summed.Assets);
            Assert.Equal(0.2m, summed.ReturnOnAssets);
            Assert.Equal(0.5m, summed.SolidityRatio);
            Assert.Equal(0.5m, summed.ReturnOnEquity);
            Assert.Equal(2, summed.RevenueCount);
            Assert.Equal(2, summed.AssetsCount);
            Assert.Equal(2, summed.ReturnOnAssetsCount);
            Assert.Equal(2, summed.ReportsPrYear);
            // An empty list gives an empty result list, whereas the average method gives null.
            Assert.Empty(_calculation.CalcSummaryFiguresSummed(new List<Report>()));

            // The summed debt ratios equal those of the single debt report, since the two
            // equity-only reports carry no debt or revenue.
            DatahubSummaryDto debt = _calculation.CalcSummaryFiguresSummed(DebtAndEquityReports())[0];
            Assert.Equal(0.3m, debt.NetDebt);
            Assert.Equal(0.5m, debt.Gearing);
            Assert.Equal(0.1m, debt.DebtInterest);
            Assert.Equal(192, debt.DaysCreditDebtors);
            // Only the last report has profit/loss and both equities: 225 / ((400 + 500) / 2)
            Assert.Equal(0.5m, debt.ReturnOnEquityProfitLoss);
        }

        [Fact]
        public void CalcSummaryFiguresSummed_AssetsFromNoncurrentAndCurrentAssets()
        {
            var reports = new List<Report>
            {
                new Report { NoncurrentAssets = 100, CurrentAssets = 50 },
                new Report { NoncurrentAssets = 200, CurrentAssets = 60 }
            };

            // Each report's assets come from noncurrent plus current, so the total is 150 + 260 =
            // 410.
            DatahubSummaryDto summed = _calculation.CalcSummaryFiguresSummed(reports)[0];

            Assert.Equal(410, summed.Assets);
            Assert.Equal(2, summed.AssetsCount);
            Assert.Equal(2, summed.NoncurrentAssetsCount);
        }

        [Fact]
        public void CalcSummaryFiguresSummed_RatioOnlyFromReportsWithBothFigures()
        {
            // The second report lacks profit and revenue, so return on assets uses only the first:
            // 100 / 800 = 0.125. Assets still sum over both reports to 2000.
            List<Report> reports = TwoReports();
            reports[1].ProfitLossFromOrdinaryActivitiesBeforeTax = null;
            reports[1].Revenue = null;

            DatahubSummaryDto summed = _calculation.CalcSummaryFiguresSummed(reports)[0];

            Assert.Equal(0.125m, summed.ReturnOnAssets);
            Assert.Equal(1, summed.ReturnOnAssetsCount);
            Assert.Equal(1000, summed.Revenue);
            Assert.Equal(1, summed.RevenueCount);
            Assert.Equal(2000, summed.Assets);
        }

        [Fact]
        public void CalcSummaryFiguresSummed_ZeroDenominatorLeavesRatioEmpty()
        {
            // Revenue 0 and short-term liabilities 0 are the zero denominators for operating
            // margin and the liquidity ratio. Cash is still reported as a figure.
            var reports = new List<Report>
            {
                new Report { Revenue = 0, ProfitLossFromOrdinaryActivitiesBeforeTax = 10, CashAndCashEquivalents = 100, UltimoShorttermLiabilitiesOtherThanProvisions = 0 }
            };

            DatahubSummaryDto summed = _calculation.CalcSummaryFiguresSummed(reports)[0];

            Assert.Null(summed.OperatingMargin);
            Assert.Null(summed.LiquidityRatio1);
            Assert.Equal(100, summed.CashAndCashEquivalents);
        }

        [Fact]
        public void CalcSummaryFiguresAverage_AveragesFiguresOverReports()
        {
            // Averages per report: revenue (1000 + 2000) / 2 = 1500, assets 1000, and equity from
            // ultimo (400 + 600) / 2 = 500. The ratios equal the summed ones.
            List<DatahubSummaryDto> result = _calculation.CalcSummaryFiguresAverage(TwoReports());

            DatahubSummaryDto average = Assert.Single(result);
            Assert.Equal(1500, average.Revenue);
            Assert.Equal(1000, average.Assets);
            Assert.Equal(500, average.Equity);
            Assert.Equal(0.2m, average.ReturnOnAssets);
            Assert.Equal(0.5m, average.SolidityRatio);
            Assert.Equal(0.5m, average.ReturnOnEquity);
            Assert.Equal(2, average.ReportsPrYear);
            Assert.Null(_calculation.CalcSummaryFiguresAverage(new List<Report>()));

            // Unlike the summed method, the report with only primo equity of 300 counts here, so
            // return on equity from profit/loss is 0.475 rather than 0.5.
            DatahubSummaryDto debt = _calculation.CalcSummaryFiguresAverage(DebtAndEquityReports())[0];
            Assert.Equal(0.3m, debt.NetDebt);
            Assert.Equal(0.5m, debt.Gearing);
            Assert.Equal(0.1m, debt.DebtInterest);
            Assert.Equal(192, debt.DaysCreditDebtors);
            // (60 + 225) / ((300 + 400 + 500) / 2)
            Assert.Equal(0.475m, debt.ReturnOnEquityProfitLoss);
            // (financing income 20 + operating profit 100) / financing costs 30
            Assert.Equal(4m, debt.InterestCoverageRatio);
        }

        [Fact]
        public void CalcSummaryFiguresAverage_FigureAveragedOverReportsThatHaveItAndZeroAssetsSkipped()
        {
            // Revenue is averaged over the one report that has it, giving 2000 rather than 1000.
            // With assets at 0 in both reports, every asset-based ratio is left null.
            List<Report> reports = TwoReports();
            reports[0].Revenue = null;
            reports[0].Assets = 0;
            reports[1].Assets = 0;

            DatahubSummaryDto average = _calculation.CalcSummaryFiguresAverage(reports)[0];

            Assert.Equal(2000, average.Revenue);
            Assert.Equal(1, average.RevenueCount);
            Assert.Null(average.ReturnOnAssets);
            Assert.Null(average.SolidityRatio);
            Assert.Null(average.AssetTurnoverRatio);
        }

        [Fact]
        public void Calculations_ThrowOnMissingCvrNumber()
        {
            // A null CVR number makes both methods throw, even for an empty report.
            var company = TestCompany();
            company.CvrNumber = null;

            Assert.Throws<InvalidOperationException>(() => _calculation.CalcFigures(new Report(), company));
            Assert.Throws<InvalidOperationException>(() => _calculation.CalcSummaryFigures(new Report(), company));
        }
    }
}
