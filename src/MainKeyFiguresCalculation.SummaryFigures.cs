/*
 * Builds a summary DTO for one company's report by copying identifying fields and balance and
 * income figures, then deriving key ratios from them. Liabilities are first averaged over the
 * opening and closing balance dates, and that average feeds net debt, debt interest and gearing.
 * Each ratio is assigned only when its inputs are non-null and non-zero, so a ratio whose inputs
 * are missing keeps whatever default the DTO gives it.
 */
using System;

namespace CVRConnect
{
    public partial class MainKeyFiguresCalculation
    {
        /// <summary>
        /// Reads only its two arguments and returns a new DTO. company.Name and
        /// company.IndustryCode must be non-null, because TrimEnd is called on them.
        /// </summary>
        public DatahubSummaryDto CalcSummaryFigures(Report report, Data.Model.Company company)
        {
            DatahubSummaryDto ds = new DatahubSummaryDto();
            ds.NumberOfEmployees = report.AverageNumberOfEmployees;
            // Only trailing spaces are removed; leading spaces stay.
            ds.CompanyName = company.Name.TrimEnd(' ');
            ds.Status = company.Status;
            ds.CVRNumber = company.CvrNumber.Value;
            ds.IndustryCode = company.IndustryCode.TrimEnd(' ');
            ds.ZipCode = company.ZipCode;
            ds.EndDate = report.PeriodEnd;
            ds.Pdf = report.XbrlPdfPath;
            ds.Yield = report.Yield;


            // Lifted addition of nullables: if either operand is null, the result is null.
            ds.IncomeBeforeFairValueAdjustments =
                report.FairValueAdjustments + report.ProfitLossFromOrdinaryOperatingActivities;
            ds.Equity = report.UltimoEquity;
            ds.PrimoEquity = report.PrimoEquity;
            ds.Provisions = report.Provisions;
            ds.LongtermLiabilitiesOtherThanProvisions = report.UltimoLongtermLiabilitiesOtherThanProvisions;
            ds.ShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;
            ds.PrimoLongtermLiabilitiesOtherThanProvisions = report.PrimoLongtermLiabilitiesOtherThanProvisions;
            ds.PrimoShorttermLiabilitiesOtherThanProvisions = report.PrimoShorttermLiabilitiesOtherThanProvisions;
            ds.Revenue = report.Revenue;
            ds.GrossProfitLoss = report.GrossProfitLoss;
            ds.ProfitLossFromOrdinaryOperatingActivities = report.ProfitLossFromOrdinaryOperatingActivities;
            ds.ProfitLossFromOrdinaryActivitiesBeforeTax = report.ProfitLossFromOrdinaryActivitiesBeforeTax;
            ds.ProfitLoss = report.ProfitLoss;
            ds.IntangibleAssets = report.IntangibleAssets;
            ds.PropertyPlantAndEquipment = report.PropertyPlantAndEquipment;
            ds.LongtermInvestmentsAndReceivables = report.LongtermInvestmentsAndReceivables;
            ds.NoncurrentAssets = report.NoncurrentAssets;
            ds.Inventories = report.Inventories;
            ds.ShorttermReceivables = report.ShorttermReceivables;
            ds.ShorttermInvestments = report.ShorttermInvestments;
            ds.CashAndCashEquivalents = report.CashAndCashEquivalents;
            ds.CurrentAssets = report.CurrentAssets;
            ds.FinancingCosts = report.FinancingCosts;
            // Falls back to the sum of the two asset groups only when the report has no total but
            // both parts are present, e.g. 400 + 600 = 1000; otherwise the report's total,
            // possibly null, is used.
            if (report.Assets == null && report.NoncurrentAssets != null && report.CurrentAssets != null)
            {
                ds.Assets = report.NoncurrentAssets + report.CurrentAssets;
            }
            else
            {
                ds.Assets = report.Assets;
            }

            // Starts at 0 rather than null, so it stays non-null. Each long-term figure counts as
            // one balance date, and a short-term figure counts only when the long-term figure for
            // the same date is missing, so a date is never counted twice. Example: opening
            // long-term 100, closing long-term 200, closing short-term 50 gives 350 / 2 = 175.
            long? averageLiabilities = 0;
            long balanceDatesCount = 0;
            if (report.PrimoLongtermLiabilitiesOtherThanProvisions != null)
            {
                averageLiabilities += report.PrimoLongtermLiabilitiesOtherThanProvisions;
                balanceDatesCount++;
            }
            if (report.UltimoLongtermLiabilitiesOtherThanProvisions != null)
            {
                averageLiabilities += report.UltimoLongtermLiabilitiesOtherThanProvisions;
                balanceDatesCount++;
            }
            if (report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
            {
                averageLiabilities += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                if (report.UltimoLongtermLiabilitiesOtherThanProvisions == null) balanceDatesCount++;
            }
            if (report.PrimoShorttermLiabilitiesOtherThanProvisions != null)
            {
                averageLiabilities += report.PrimoShorttermLiabilitiesOtherThanProvisions;
                if (report.PrimoLongtermLiabilitiesOtherThanProvisions == null) balanceDatesCount++;
            }
            // Integer division truncates. With no liabilities at all, the value stays 0, and every
            // ratio below that needs it is skipped.
            if (averageLiabilities != 0 && balanceDatesCount != 0)
            {
                averageLiabilities = averageLiabilities / balanceDatesCount;
            }


            // The turnover, net debt and solidity ratios are nested here, so they are only set
            // when pre-tax profit is also non-null and non-zero.
            if (ds.Assets != 0 && ds.Assets != null && ds.ProfitLossFromOrdinaryActivitiesBeforeTax != null && ds.ProfitLossFromOrdinaryActivitiesBeforeTax != 0)
            {
                ds.ReturnOnAssets = (decimal)ds.ProfitLossFromOrdinaryActivitiesBeforeTax / (decimal)ds.Assets;
                if (report.Revenue != null && report.Revenue != 0)
                {
                    ds.AssetTurnoverRatio = (decimal)report.Revenue / (decimal)ds.Assets;
                }
                if (averageLiabilities != 0 && averageLiabilities != null)
                {
                    ds.NetDebt = (decimal)averageLiabilities / (decimal)ds.Assets;
                }
                if (report.UltimoEquity != null && report.UltimoEquity != 0)
                {
                    ds.SolidityRatio = (decimal)report.UltimoEquity / (decimal)ds.Assets;
                }
            }

            if (report.Revenue != 0 && report.Revenue != null)
            {
                if(report.Revenue != null && ds.ProfitLossFromOrdinaryActivitiesBeforeTax != null
                    && ds.ProfitLossFromOrdinaryActivitiesBeforeTax != 0)
                {
                    // Example: pre-tax profit 50 on revenue 1000 gives 0.05.
                    ds.OperatingMargin = (decimal)ds.ProfitLossFromOrdinaryActivitiesBeforeTax / (decimal)report.Revenue;
                }
            }

            if(report.ProfitLossFromOrdinaryActivitiesBeforeTax != null &&
                report.PrimoEquity != null && report.UltimoEquity != null
                && report.ProfitLossFromOrdinaryActivitiesBeforeTax != 0 && report.PrimoEquity != 0
                && report.UltimoEquity != 0)
            {
                // The divisor is the mean of opening and closing equity, e.g. 30 / ((100 + 200) /
                // 2) = 0.2.
                ds.ReturnOnEquity = (decimal?)report.ProfitLossFromOrdinaryActivitiesBeforeTax / (((decimal)report.PrimoEquity + (decimal)report.UltimoEquity) / 2);
            }

            if(averageLiabilities != 0 && averageLiabilities != null)
            {
                if(report.FinancingCosts != null && report.FinancingCosts != 0)
                {
                    // Financing costs are divided by the averaged liabilities, not by a closing
                    // balance.
                    ds.DebtInterest = (decimal)report.FinancingCosts / (decimal)averageLiabilities;
                }
            }
            if(report.LongtermInvestmentsAndReceivables != null &&
                report.LongtermInvestmentsAndReceivables != 0)
            {
                if(report.UltimoShorttermLiabilitiesOtherThanProvisions != null &&
                    report.UltimoShorttermLiabilitiesOtherThanProvisions != 0)
                {
                    // Uses only the closing short-term liabilities, not the averaged figure.
                    ds.LiquidityRatio2 = (decimal)report.LongtermInvestmentsAndReceivables / (decimal)report.UltimoShorttermLiabilitiesOtherThanProvisions;
                }
            }

            if (report.UltimoShorttermLiabilitiesOtherThanProvisions != null &&
                report.UltimoShorttermLiabilitiesOtherThanProvisions != 0)
            {
                if (report.CurrentAssets != null && report.CurrentAssets != 0)
                {
                    // Gives an absolute amount rather than a ratio. It is still only set when
                    // closing short-term liabilities are non-zero.
                    ds.WorkingCapital = report.CurrentAssets - report.UltimoShorttermLiabilitiesOtherThanProvisions;
                }
                if (report.CashAndCashEquivalents != null && report.CashAndCashEquivalents != 0)
                {
                    ds.LiquidityRatio1 = (decimal)report.CashAndCashEquivalents / (decimal)report.UltimoShorttermLiabilitiesOtherThanProvisions;

                }
            }

            if(averageLiabilities != null && report.UltimoEquity != null && averageLiabilities != 0 && report.UltimoEquity != 0)
            {
                // Divides averaged liabilities by closing equity only, unlike ReturnOnEquity,
                // which uses mean equity.
                ds.Gearing = (decimal)averageLiabilities / (decimal)report.UltimoEquity;
            }

            // Divides by 1.25 and rounds to a whole number. A zero result skips the days figure
            // below.
            long? shorttermReceivablesExVat = Convert.ToInt64(report.ShorttermReceivables / 1.25);
            if ((shorttermReceivablesExVat != 0 && shorttermReceivablesExVat != null)
                && report.Revenue != null && report.Revenue != 0)
            {
                // Revenue and the adjusted receivables are both integers here, so this quotient is
                // truncated. Requiring it to be non-zero keeps the division below from dividing
                // 365 by zero.
                if (Convert.ToInt64(report.Revenue / shorttermReceivablesExVat) != 0)
                {
                    // Uses decimal division, and the cast truncates. Example: revenue 1,000,000
                    // and receivables 125,000 give 100,000 after the adjustment, a ratio of 10,
                    // and 365 / 10 = 36.5, stored as 36.
                    ds.DaysCreditDebtors = 
                        (long?)(365 / ((decimal?)report.Revenue / shorttermReceivablesExVat));
                }
            }
            return ds;
        }
    }
}
