/*
 * Builds a DatahubDto key-figure record from one annual report and its company, copying most
 * figures straight across and deriving two of them. The report supplies the financial and auditor
 * data, while the company supplies identity, status, industry and location.
 */
using System;

namespace CVRConnect
{
    public partial class MainKeyFiguresCalculation
    {
        /// <summary>
        /// Returns a new DTO on each call, filled only from the two arguments.
        /// </summary>
        public DatahubDto CalcFigures(Report report, Data.Model.Company company)
        {
            DatahubDto result = new DatahubDto();
            result.NumberOfEmployees = report.AverageNumberOfEmployees;
            // TrimEnd(' ') strips only trailing spaces, so other trailing whitespace stays, and
            // Name and IndustryCode must be non-null or the call throws.
            result.CompanyName = company.Name.TrimEnd(' ');
            
            result.Status = company.Status;
            // CvrNumber is read through Value, so the company must have it set before this runs.
            result.CVRNumber = company.CvrNumber.Value;
            result.IndustryCode = company.IndustryCode.TrimEnd(' ');
            result.ZipCode = company.ZipCode;
            result.EndDate = report.PeriodEnd;
            result.Pdf = report.XbrlPdfPath;
            result.Yield = report.Yield;

            // Income before fair value adjustments is the sum of the two report figures, so
            // adjustments of -20 and an operating result of 120 give 100.
            result.IncomeBeforeFairValueAdjustments = report.FairValueAdjustments + report.ProfitLossFromOrdinaryOperatingActivities;
            result.Equity = report.UltimoEquity;
            result.PrimoEquity = report.PrimoEquity;
            result.Provisions = report.Provisions;
            result.LongtermLiabilitiesOtherThanProvisions = report.UltimoLongtermLiabilitiesOtherThanProvisions;
            result.ShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;
            result.PrimoLongtermLiabilitiesOtherThanProvisions = report.PrimoLongtermLiabilitiesOtherThanProvisions;
            result.PrimoShorttermLiabilitiesOtherThanProvisions = report.PrimoShorttermLiabilitiesOtherThanProvisions;
            result.Revenue = report.Revenue;
            result.GrossProfitLoss = report.GrossProfitLoss;
            result.ProfitLossFromOrdinaryOperatingActivities = report.ProfitLossFromOrdinaryOperatingActivities;
            result.ProfitLossFromOrdinaryActivitiesBeforeTax = report.ProfitLossFromOrdinaryActivitiesBeforeTax;
            result.ProfitLoss = report.ProfitLoss;
            result.IntangibleAssets = report.IntangibleAssets;
            result.PropertyPlantAndEquipment = report.PropertyPlantAndEquipment;
            result.LongtermInvestmentsAndReceivables = report.LongtermInvestmentsAndReceivables;
            result.NoncurrentAssets = report.NoncurrentAssets;
            result.Inventories = report.Inventories;
            result.ShorttermReceivables = report.ShorttermReceivables;
            result.ShorttermInvestments = report.ShorttermInvestments;
            result.CashAndCashEquivalents = report.CashAndCashEquivalents;
            result.CurrentAssets = report.CurrentAssets;
            result.FinancingCosts = report.FinancingCosts;
            result.TypeOfAuditorAssistance = report.TypeOfAuditorAssistance;
            result.AuditorName = report.AuditorName;
            result.AuditorCVR = report.AuditorCVR;
            result.AuditorDescription = report.AuditorDescription;
            result.Remark = report.Remark;

            // When the report states no total, assets are rebuilt from their two parts, so 400
            // noncurrent plus 250 current gives 650, while a stated total is kept as is.
            if (report.Assets == null)
                result.Assets = report.NoncurrentAssets + report.CurrentAssets;
            else
                result.Assets = report.Assets;

            return result;
        }
       
    }
}
