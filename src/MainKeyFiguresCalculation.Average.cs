/*
 * Condenses a list of reports into one averaged summary of key figures. A single pass over the
 * reports keeps, for each plain balance or result figure, a running sum and a count of the reports
 * that supplied it, and divides them at the end to give plain means. For each ratio it separately
 * sums the numerator and the denominator over only the reports that supplied every input, so each
 * ratio is a quotient of sums rather than a mean of per-report ratios. Sums that come out zero are
 * turned into null before dividing, so those ratios become null instead of failing. A ratio's
 * AverageCount on the summary rises only when all its inputs are non-null, and the result is
 * returned as a one-element list, or null for an empty input.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CVRConnect
{
    public partial class MainKeyFiguresCalculation
    {
        /// <summary>
        /// Sets no state. CalcSummaryFiguresAverage keeps every running sum and counter in locals,
        /// so repeated calls on one instance do not carry values from one call into the next.
        /// </summary>
        public MainKeyFiguresCalculation()
        {
        }

        /// <summary>
        /// Takes the reports to be averaged and returns a list holding one DatahubSummaryDto, or
        /// null when the list is empty. Plain figures such as Revenue become means over the reports
        /// that carry them. Ratios become the summed numerator over the summed denominator for the
        /// reports that carry all inputs. The *Count properties tell how many reports fed each
        /// figure, and the *AverageCount properties are raised by one per ratio that could be
        /// formed.
        /// </summary>
        public List<DatahubSummaryDto> CalcSummaryFiguresAverage(List<Report> reportList)
        {
            // Day basis for the DaysCreditDebtorsAars formula only; DaysCreditDebtors further down
            // divides the literal 365 instead, so changing this constant leaves that figure
            // untouched.
            const int daysInYear = 360;
            // Divisor that turns a primo-plus-ultimo sum into the mean of the two balance dates.
            // Because the numerator and both balance sums come from the same reports, halving
            // after summing over several reports still gives the summed result over the average of
            // the summed start and end balances.
            var numberOfBalances = 2;
            // An empty list yields null, not an empty list, so callers must handle both shapes. A
            // null reportList is not guarded and throws when Count is read.
            if (reportList.Count <= 0) return null;

            // One DTO collects both the averaged figures and the ratios; it is filled in place
            // during the loop and by the finishing steps after it.
            var summary = new DatahubSummaryDto();
            // EndDate comes from the first element as given. The list is not sorted here, so the
            // caller's order decides which period end the summary carries.
            summary.EndDate = reportList[0].PeriodEnd;
            // Counters for the plain figures: each counts the reports in which that figure was
            // non-null. They divide the running sums after the loop and are copied, cast to int,
            // into the matching *Count properties.
            long financingCostsCount = 0;
            long yieldCount = 0;
            long equityCount = 0;
            long primoEquityCount = 0;
            long provisionsCount = 0;
            long longtermLiabilitiesOtherThanProvisionsCount = 0;
            long shorttermLiabilitiesOtherThanProvisionsCount = 0;
            long primoLongtermLiabilitiesOtherThanProvisionsCount = 0;
            long primoShorttermLiabilitiesOtherThanProvisionsCount = 0;
            long revenueCount = 0;
            long grossProfitLossCount = 0;
            long profitLossFromOrdinaryOperatingActivitiesCount = 0;
            long profitLossFromOrdinaryActivitiesBeforeTaxCount = 0;
            long profitLossCount = 0;
            long intangibleAssetsCount = 0;
            long propertyPlantAndEquipmentCount = 0;
            long longtermInvestmentsAndReceivablesCount = 0;
            long noncurrentAssetsCount = 0;
            long inventoriesCount = 0;
            long shorttermReceivablesCount = 0;
            long shorttermInvestmentsCount = 0;
            long cashAndCashEquivalentsCount = 0;
            long currentAssetsCount = 0;
            long assetsCount = 0;

            // From here on each ratio gets a counter of contributing reports and one nullable
            // running sum per input. A sum stays null until the first report that has every input
            // for that ratio, so a ratio with no contributing report ends with null inputs and a
            // null result.
            decimal returnOnAssetsAverageCount = 0;
            long? returnOnAssetsOneEndDate = null;
            long? returnOnAssetsOneEarningPollutedByOneTimeEffect = null;
            decimal assetTurnoverRatioOneAverageCount = 0;
            long? assetTurnoverRatioOneRevenue = null;
            long? assetTurnoverRatioOneAverageAssetPollutedByOneTimeEffect = null;
            decimal netDebtAverageCount = 0;
            long? netDebtEndDateLiabilitiesOtherThanProvisions = null;
            long? netDebtEndDateAssets = null;
            decimal solidityRatioAverageCount = 0;
            long? solidityRatioEndDateEquity = null;
            long? solidityRatioEndDateAssets = null;
            decimal operatingMarginAverageCount = 0;
            long? operatingMarginProfitLossfromOrdinaryOperatingActivitiesPollutedByOneTimeEffect = null;
            long? operatingMarginRevenue = null;
            decimal returnOnEquityAverageCount = 0;
            long? returnOnEquityProfitLossFromOrdinaryActivitiesBeforeTax = null;
            long? returnOnEquityEndDateEquity = null;
            long? returnOnEquityStartDateEquity = null;
            decimal liquidityRatio2AverageCount = 0;
            long? liquidityRatio2EndDateLongtermInvestmentsAndReceivables = null;
            long? liquidityRatio2EndDateShorttermLiabilitiesOtherThanProvisions = null;
            decimal debtInterestAverageCount = 0;
            long? debtInterestEndDateLiabilitiesOtherThanProvisions = null;
            long? debtInterestEndDateFinancingCosts = null;
            decimal liquidityRatio1AverageCount = 0;
            long? liquidityRatio1EndDateCashAndCashEquivalents = null;
            long? liquidityRatio1EndDateShorttermLiabilitiesOtherThanProvisions = null;
            // Unlike most ratio counters, this one is a real divisor: WorkingCapital becomes
            // summed current assets minus summed short-term liabilities, divided by this count.
            long workingCapitalCount = 0;
            long? workingCapitalAverageEndDateCurrentAssets = null;
            long? workingCapitalAverageEndDateShorttermLiabilitiesOtherThanProvisions = null;
            decimal gearingAverageCount = 0;
            long? gearingAverageEndDateLongtermInterestBearingDebt = null;
            long? gearingAverageEndDateEquity = null;
            long daysCreditDebtorsCount = 0;
            long? daysCreditDebtorsEndDateRevenue = null;
            long? daysCreditDebtorsEndDateShorttermReceivables = null;
            decimal inventoriesAverageCount = 0;
            // Separate counters for the three inventory parts, since a report may supply any
            // subset of them and each part is summed on its own.
            decimal rawMaterialsAndConsumablesCount = 0;
            decimal contractWorkInProgressCount = 0;
            decimal manufacturedGoodsAndGoodsForResaleCount = 0;
            long? inventoriesAverageEndDateRawMaterialAndConsumables = null;
            long? inventoriesAverageEndDateContractWorkInProgress = null;
            long? inventoriesAverageEndDateManufacturedGoodsAndGoodsForResale = null;
            long? inventoriesAverageEndDateTotal = null;
            decimal returnOnOperatingActAssetsCount = 0;
            long? returnOnOperatingActAssetsStartDateAssets = null;
            long? returnOnOperatingActAssetsEndDateAssets = null;
            long? returnOnOperatingActAssetsOtherFinanceIncome = null;
            long? returnOnOperatingActAssetsOperatingProfit = null;
            decimal operatingMarginOperatingActCount = 0;
            long? avgOp = null;
            long? avgRevenue = null;
            decimal returnOnEquityProfitLossCount = 0;
            long? avgResult = null;
            long? avgUltimoEquity = null;
            long? avgPrimoEquity = null;
            decimal ebitdaMarginAverageCount = 0;
            long? ebitdaMarginAverageEndDateGrossProfit = null;
            long? ebitdaMarginAverageEndDateRevenue = null;
            decimal dividendYieldAverageCount = 0;
            long? dividendYieldAverageEndDateYield = null;
            long? dividendYieldAverageEndDateContributedCapital = null;
            decimal realDividendYieldAverageCount = 0;
            long? realDividendYieldAverageEndDateYield = null;
            long? realDividendYieldAverageEndDateEquity = null;
            decimal grossProfitMarginAverageCount = 0;
            long? grossProfitMarginAverageEndDateGrossProfit = null;
            long? grossProfitMarginAverageEndDateRevenue = null;
            // Interest coverage sums its three inputs independently; each input has its own
            // counter, and the overall counter counts reports that had at least one of them.
            decimal interestCoverageRatioAverageCount = 0;
            decimal financingIncomeCount = 0;
            decimal interestCoverageFinancingCostsCount = 0;
            decimal interestCoverageOperatingProfitCount = 0;
            long? interestCoverageRatioAverageEndDateFinancingIncome = null;
            long? interestCoverageRatioAverageEndDateProfitLossFromOrdinaryOperatingActivities = null;
            long? interestCoverageRatioAverageEndDateFinancingCosts = null;
            long? interestCoverageRatioAverageEndDateEarnings = null;
            decimal financingRate1AverageCount = 0;
            long? financingRate1AverageEndDatePropertyPlantAndEquipment = null;
            long? financingRate1AverageEndDateAssets = null;
            long? financingRate1AverageEndDateShorttermLiabilitiesOtherThanProvisions = null;
            decimal financingRate2AverageCount = 0;
            long? financingRate2AverageEndDateCurrentAssets = null;
            long? financingRate2AverageEndDateShorttermLiabilitiesOtherThanProvisions = null;
            decimal liquidityRatio3AverageCount = 0;
            long? liquidityRatio3AverageEndDateCashAndCashEquivalents = null;
            long? liquidityRatio3AverageEndDateUltimoShorttermLiabilitiesOtherThanProvisions = null;
            decimal assetTurnoverAarsRatioOneAverageCount = 0;
            long? assetTurnoverAarsRatioOneStartDateAssets = null;
            long? assetTurnoverAarsRatioOneEndDateAssets = null;
            long? assetTurnoverAarsRatioOneEndDateRevenue = null;
            // Inputs for net interest-bearing debt: after the loop the three long-term debt sums
            // are added, and the long-term investments and cash sums are subtracted. Each sum
            // covers its own set of reports.
            decimal netInterestBearingDebtCount = 0;
            decimal longtermDebtToBanksCount = 0;
            decimal longtermDebtToOtherCreditInstitutionsCount = 0;
            decimal longtermMortgageDebtCount = 0;
            decimal longtermInvestmentsAndReceivablesDebtCount = 0;
            decimal cashAndCashEquivalentsDebtCount = 0;
            long? longtermDebtToBanks = null;
            long? longtermDebtToOtherCreditInstitutions = null;
            long? longtermMortgageDebt = null;
            long? longtermInvestmentsAndReceivables = null;
            long? cashAndCashEquivalents = null;
            long? netInterestBearingDebt = null;
            decimal returnOnInvestment2Count = 0;
            long? returnOnInvestment2OperatingProfit = null;
            long? returnOnInvestment2Equity = null;
            decimal shorttermLiabilitiesCount = 0;
            long? shorttermLiabilitiesLiabilitiesOtherThanProvisions = null;
            long? shorttermLiabilitiesUltimoShorttermLiabilitiesOtherThanProvisions = null;
            decimal liquidityRatio1AarsCount = 0;
            long? liquidityRatio1AarsEndDateCurrentAssets = null;
            long? liquidityRatio1AarsEndDateShorttermLiabilitiesOtherThanProvisions = null;
            decimal liquidityRatio2AarsCount = 0;
            decimal liquidityRatio2AarsCurrentAssetsCount = 0;
            decimal liquidityRatio2AarsShorttermLiabilitiesCount = 0;
            long? liquidityRatio2AarsEndDateCurrentAssets = null;
            long? liquidityRatio2AarsEndDateShorttermLiabilitiesOtherThanProvisions = null;
            long? liquidityRatio2AarsEndDateQuickAssets = null;
            decimal daysCreditDebtorsAarsCount = 0;
            long? daysCreditDebtorsAarsEndDateRevenue = null;
            long? daysCreditDebtorsAarsStartDateShorttermTradeReceivables = null;
            long? daysCreditDebtorsAarsEndDateShorttermTradeReceivables = null;
            decimal cashRevenueCount = 0;
            long? avgOmsaetningKassebeholdning = null;
            long? avgOmsaetningKassebeholdning2 = null;
            // Net working capital likewise sums five components independently and combines them
            // after the loop.
            decimal netWorkindCapitalAverageCount = 0;
            decimal netWorkindCapitalCurrentAssetsCount = 0;
            decimal netWorkindCapitalShorttermLiabilitiesCount = 0;
            decimal netWorkindCapitalCashAndCashEquivalentsCount = 0;
            decimal netWorkindCapitalShorttermInvestmentsCount = 0;
            decimal netWorkindCapitalShorttermTaxPayablesCount = 0;
            long? netWorkindCapitalAverageEndDateCurrentAssets = null;
            long? netWorkindCapitalAverageEndDateCashAndCashEquivalents = null;
            long? netWorkindCapitalAverageEndDateShorttermInvestments = null;
            long? netWorkindCapitalAverageEndDateShorttermLiabilitiesOtherThanProvisions = null;
            long? netWorkindCapitalAverageEndDateShorttermTaxPayables = null;
            long? netWorkindCapital = null;
            decimal innerValueCount = 0;
            long? avgEquity = null;
            long? avgContri = null;
            decimal compagnyGearingAverageCount = 0;
            long? avgGrossProfit3 = null;
            decimal debtFactorAverageCount = 0;
            long? avgGrossProfit4 = null;
            decimal numberOfEmployeesCount = 0;
            long? avgEmployeesMedARS = null;
            decimal employeeBenefitsExOfRevenueAverageCount = 0;
            long? avgEmployeeCost = null;
            long? avgRevenue5 = null;
            decimal revenuePerEmployeeAverageCount = 0;
            long? avgAntalAnsatte = null;
            long? avgOmsaetningMedAnsatte = null;
            decimal financialGearingAverageCount = 0;
            long? avgFremmedkapital = null;
            long? avgEgenkapital = null;
            decimal currentAssetsOfAssetsCount = 0;
            long? avgTotalAssets = null;
            decimal longtermAssetFinancingCount = 0;
            decimal longtermAssetFinancingEquityCount = 0;
            decimal longtermAssetFinancingNoncurrentAssetsCount = 0;
            decimal longtermAssetFinancingLongtermLiabilitiesCount = 0;
            long? avgNoncurrentAssets = null;
            long? avgUltimoEquity3 = null;
            long? avgRenteBaerendeGaeld = null;
            long? longtermAssetFinancingCapital = null;

            // Single pass over all reports. Inside it the blocks only read the current report and
            // their own accumulators. The exception is averageLiabilities, which must be computed
            // before the net debt, debt interest and gearing blocks that use it.
            foreach (var report in reportList)
            {
                // Running-sum pattern used throughout: add first, then, if this is the first
                // report carrying the figure, overwrite with the report's own value, and finally
                // count it. The overwrite discards whatever the sum held before, so the starting
                // value of the summary field does not matter. Example: FinancingCosts null, 40, 60
                // gives a sum of 100 and a count of 2, so the mean later becomes 50.
                if (report.FinancingCosts != null)
                {
                    summary.FinancingCosts += report.FinancingCosts;
                    if (financingCostsCount == 0)
                    {
                        summary.FinancingCosts = report.FinancingCosts;
                    }
                    financingCostsCount++;
                }
                // Yield is averaged over the reports that carry it; the two dividend yield ratios
                // below reuse Yield under their own pairing conditions.
                if (report.Yield != null)
                {
                    summary.Yield += report.Yield;
                    if (yieldCount == 0)
                    {
                        summary.Yield = report.Yield;
                    }
                    yieldCount++;
                }
                // The summary's Equity is built from UltimoEquity, the closing balance;
                // PrimoEquity is averaged separately just below.
                if (report.UltimoEquity != null)
                {
                    summary.Equity += report.UltimoEquity;
                    if (equityCount == 0)
                    {
                        summary.Equity = report.UltimoEquity;
                    }
                    equityCount++;
                }
                // PrimoEquity is averaged on its own count, which can differ from the Equity count
                // when reports carry only one of the two balances.
                if (report.PrimoEquity != null)
                {
                    summary.PrimoEquity += report.PrimoEquity;
                    if (primoEquityCount == 0)
                    {
                        summary.PrimoEquity = report.PrimoEquity;
                    }
                    primoEquityCount++;
                }
                // Provisions are averaged onto the summary but take part in none of the ratios
                // computed in this method.
                if (report.Provisions != null)
                {
                    summary.Provisions += report.Provisions;
                    if (provisionsCount == 0)
                    {
                        summary.Provisions = report.Provisions;
                    }
                    provisionsCount++;
                }
                // The summary's long- and short-term liabilities use the ultimo values; the primo
                // variants get their own sums and counts below.
                if (report.UltimoLongtermLiabilitiesOtherThanProvisions != null)
                {
                    summary.LongtermLiabilitiesOtherThanProvisions += report.UltimoLongtermLiabilitiesOtherThanProvisions;
                    if (longtermLiabilitiesOtherThanProvisionsCount == 0)
                    {
                        summary.LongtermLiabilitiesOtherThanProvisions = report.UltimoLongtermLiabilitiesOtherThanProvisions;
                    }
                    longtermLiabilitiesOtherThanProvisionsCount++;
                }
                if (report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    summary.ShorttermLiabilitiesOtherThanProvisions += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                    if (shorttermLiabilitiesOtherThanProvisionsCount == 0)
                    {
                        summary.ShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                    }
                    shorttermLiabilitiesOtherThanProvisionsCount++;
                }
                if (report.PrimoLongtermLiabilitiesOtherThanProvisions != null)
                {
                    summary.PrimoLongtermLiabilitiesOtherThanProvisions += report.PrimoLongtermLiabilitiesOtherThanProvisions;
                    if (primoLongtermLiabilitiesOtherThanProvisionsCount == 0)
                    {
                        summary.PrimoLongtermLiabilitiesOtherThanProvisions = report.PrimoLongtermLiabilitiesOtherThanProvisions;
                    }
                    primoLongtermLiabilitiesOtherThanProvisionsCount++;
                }
                if (report.PrimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    summary.PrimoShorttermLiabilitiesOtherThanProvisions += report.PrimoShorttermLiabilitiesOtherThanProvisions;
                    if (primoShorttermLiabilitiesOtherThanProvisionsCount == 0)
                    {
                        summary.PrimoShorttermLiabilitiesOtherThanProvisions = report.PrimoShorttermLiabilitiesOtherThanProvisions;
                    }
                    primoShorttermLiabilitiesOtherThanProvisionsCount++;
                }
                // GrossProfitLoss is the figure averaged onto the summary. The separate
                // GrossProfit field is used only by the EBITDA margin and the two
                // gross-profit-based ratios, CompagnyGearing and DebtFactor.
                if (report.GrossProfitLoss != null)
                {
                    summary.GrossProfitLoss += report.GrossProfitLoss;
                    if (grossProfitLossCount == 0)
                    {
                        summary.GrossProfitLoss = report.GrossProfitLoss;
                    }
                    grossProfitLossCount++;
                }
                // Operating profit from ordinary operating activities and the pre-tax result from
                // ordinary activities are distinct inputs, and the ratios below choose between
                // them case by case.
                if (report.ProfitLossFromOrdinaryOperatingActivities != null)
                {
                    summary.ProfitLossFromOrdinaryOperatingActivities += report.ProfitLossFromOrdinaryOperatingActivities;
                    if (profitLossFromOrdinaryOperatingActivitiesCount == 0)
                    {
                        summary.ProfitLossFromOrdinaryOperatingActivities = report.ProfitLossFromOrdinaryOperatingActivities;
                    }
                    profitLossFromOrdinaryOperatingActivitiesCount++;
                }
                if (report.ProfitLossFromOrdinaryActivitiesBeforeTax != null)
                {
                    summary.ProfitLossFromOrdinaryActivitiesBeforeTax += report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                    if (profitLossFromOrdinaryActivitiesBeforeTaxCount == 0)
                    {
                        summary.ProfitLossFromOrdinaryActivitiesBeforeTax = report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                    }
                    profitLossFromOrdinaryActivitiesBeforeTaxCount++;
                }
                // Net ProfitLoss; among the ratios only ReturnOnEquityProfitLoss uses it.
                if (report.ProfitLoss != null)
                {
                    summary.ProfitLoss += report.ProfitLoss;
                    if (profitLossCount == 0)
                    {
                        summary.ProfitLoss = report.ProfitLoss;
                    }
                    profitLossCount++;
                }
                if (report.IntangibleAssets != null)
                {
                    summary.IntangibleAssets += report.IntangibleAssets;
                    if (intangibleAssetsCount == 0)
                    {
                        summary.IntangibleAssets = report.IntangibleAssets;
                    }
                    intangibleAssetsCount++;
                }
                if (report.PropertyPlantAndEquipment != null)
                {
                    summary.PropertyPlantAndEquipment += report.PropertyPlantAndEquipment;
                    if (propertyPlantAndEquipmentCount == 0)
                    {
                        summary.PropertyPlantAndEquipment = report.PropertyPlantAndEquipment;
                    }
                    propertyPlantAndEquipmentCount++;
                }
                if (report.LongtermInvestmentsAndReceivables != null)
                {
                    summary.LongtermInvestmentsAndReceivables += report.LongtermInvestmentsAndReceivables;
                    if (longtermInvestmentsAndReceivablesCount == 0)
                    {
                        summary.LongtermInvestmentsAndReceivables = report.LongtermInvestmentsAndReceivables;
                    }
                    longtermInvestmentsAndReceivablesCount++;
                }
                // NoncurrentAssets is averaged on its own even for reports where it also stands in
                // for part of a missing Assets figure below.
                if (report.NoncurrentAssets != null)
                {
                    summary.NoncurrentAssets += report.NoncurrentAssets;
                    if (noncurrentAssetsCount == 0)
                    {
                        summary.NoncurrentAssets = report.NoncurrentAssets;
                    }
                    noncurrentAssetsCount++;
                }
                // Inventories is averaged here as a single reported figure. The inventory total
                // used by the ratios is built instead from the three parts
                // RawMaterialsAndConsumables, ContractWorkInProgress and
                // ManufacturedGoodsAndGoodsForResale.
                if (report.Inventories != null)
                {
                    summary.Inventories += report.Inventories;
                    if (inventoriesCount == 0)
                    {
                        summary.Inventories = report.Inventories;
                    }
                    inventoriesCount++;
                }
                // ShorttermReceivables is averaged as reported here, while DaysCreditDebtors uses
                // a reduced copy computed further down.
                if (report.ShorttermReceivables != null)
                {
                    summary.ShorttermReceivables += report.ShorttermReceivables;
                    if (shorttermReceivablesCount == 0)
                    {
                        summary.ShorttermReceivables = report.ShorttermReceivables;
                    }
                    shorttermReceivablesCount++;
                }
                if (report.ShorttermInvestments != null)
                {
                    summary.ShorttermInvestments += report.ShorttermInvestments;
                    if (shorttermInvestmentsCount == 0)
                    {
                        summary.ShorttermInvestments = report.ShorttermInvestments;
                    }
                    shorttermInvestmentsCount++;
                }
                if (report.CashAndCashEquivalents != null)
                {
                    summary.CashAndCashEquivalents += report.CashAndCashEquivalents;
                    if (cashAndCashEquivalentsCount == 0)
                    {
                        summary.CashAndCashEquivalents = report.CashAndCashEquivalents;
                    }
                    cashAndCashEquivalentsCount++;
                }
                // CurrentAssets are averaged here and also complete a missing Assets figure in the
                // next block.
                if (report.CurrentAssets != null)
                {
                    summary.CurrentAssets += report.CurrentAssets;
                    if (currentAssetsCount == 0)
                    {
                        summary.CurrentAssets = report.CurrentAssets;
                    }
                    currentAssetsCount++;
                }
                // Assets are taken as reported when present; otherwise the else branch rebuilds
                // them from non-current plus current assets.
                if (report.Assets != null)
                {
                    summary.Assets += report.Assets;
                    if (assetsCount == 0)
                    {
                        summary.Assets = report.Assets;
                    }
                    assetsCount++;
                }
                else
                {
                    // Falls back only when both parts are present; a report with neither Assets
                    // nor both parts adds nothing and is not counted. Example: NoncurrentAssets
                    // 600 and CurrentAssets 400 add 1000 to the Assets sum. The ratio blocks below
                    // test report.Assets directly and do not use this fallback.
                    if (report.NoncurrentAssets != null && report.CurrentAssets != null)
                    {
                        summary.Assets += (report.NoncurrentAssets + report.CurrentAssets);
                        if (assetsCount == 0)
                        {
                            summary.Assets = (report.NoncurrentAssets + report.CurrentAssets);
                        }
                        assetsCount++;
                    }
                   
                }
                // The Revenue mean goes onto the summary only; each ratio below gathers its own
                // revenue sum under its own condition.
                if (report.Revenue != null)
                {
                    summary.Revenue += report.Revenue;
                    if (revenueCount == 0)
                    {
                        summary.Revenue = report.Revenue;
                    }
                    revenueCount++;
                }

                //Beregning af gennemsnits ting

                var balanceDatesCount = 0L;

                // Mean liabilities other than provisions across the report's balance dates. All
                // four long- and short-term, primo and ultimo values are added, and each balance
                // date counts once if it had any of them. Example: primo long 100, primo short 30,
                // ultimo long 200 and ultimo short 50 give 380 over 2 dates, so 190.
                long? averageLiabilities = 0L;
                if (report.PrimoLongtermLiabilitiesOtherThanProvisions != null)
                {
                    averageLiabilities += report.PrimoLongtermLiabilitiesOtherThanProvisions;
                    // A long-term value counts its balance date directly.
                    balanceDatesCount++;
                }
                if (report.UltimoLongtermLiabilitiesOtherThanProvisions != null)
                {
                    averageLiabilities += report.UltimoLongtermLiabilitiesOtherThanProvisions;
                    balanceDatesCount++;
                }
                // A short-term value counts its date only when the long-term value for the same
                // date was absent, so a date with both parts is still one date. With only ultimo
                // short-term 50 present, the result is 50 over 1 date.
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
                // The division is an integer division and truncates, e.g. 381 over 2 gives 190. A
                // report with none of the four values keeps 0, which the debt interest and gearing
                // blocks treat as missing through their non-zero tests.
                if (averageLiabilities != 0 && balanceDatesCount != 0)
                    averageLiabilities = averageLiabilities / balanceDatesCount;
                // Ratios that need the reported Assets figure; reports whose Assets were only
                // rebuilt from parts above do not take part here.
                if (report.Assets != null)
                {
                    if (report.ProfitLossFromOrdinaryActivitiesBeforeTax != null)
                    {
                        // Return on assets sums the pre-tax profit from ordinary activities and
                        // the assets of reports that have both. Example: assets 1000 and 3000 with
                        // profits 100 and 200 give 300 over 4000, so 0.075.
                        returnOnAssetsOneEndDate += report.Assets;
                        returnOnAssetsOneEarningPollutedByOneTimeEffect += report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        if (returnOnAssetsAverageCount == 0)
                        {
                            returnOnAssetsOneEndDate = report.Assets;
                            returnOnAssetsOneEarningPollutedByOneTimeEffect = report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        }
                        returnOnAssetsAverageCount++;
                    }
                    // Asset turnover pairs revenue with the same report's assets. A report with
                    // assets but no revenue is skipped here while still feeding the other asset
                    // ratios.
                    if (report.Revenue != null)
                    {
                        assetTurnoverRatioOneAverageAssetPollutedByOneTimeEffect += report.Assets;
                        assetTurnoverRatioOneRevenue += report.Revenue;
                        if (assetTurnoverRatioOneAverageCount == 0)
                        {
                            assetTurnoverRatioOneAverageAssetPollutedByOneTimeEffect = report.Assets;
                            assetTurnoverRatioOneRevenue = report.Revenue;
                        }
                        assetTurnoverRatioOneAverageCount++;
                    }
                    // Net debt is taken for every report with assets, including those whose
                    // averageLiabilities stayed 0. A report without liability data therefore
                    // lowers this ratio rather than being left out.
                    netDebtEndDateAssets += report.Assets;
                    netDebtEndDateLiabilitiesOtherThanProvisions += averageLiabilities;
                    if (netDebtAverageCount == 0)
                    {
                        netDebtEndDateAssets = report.Assets;
                        netDebtEndDateLiabilitiesOtherThanProvisions = averageLiabilities;
                    }
                    netDebtAverageCount++;
                    // Solidity pairs closing equity with the assets of the same report.
                    if (report.UltimoEquity != null)
                    {
                        solidityRatioEndDateAssets += report.Assets;
                        solidityRatioEndDateEquity += report.UltimoEquity;
                        if (solidityRatioAverageCount == 0)
                        {
                            solidityRatioEndDateAssets = report.Assets;
                            solidityRatioEndDateEquity = report.UltimoEquity;
                        }
                        solidityRatioAverageCount++;
                    }
                }
                // This margin uses the pre-tax profit from ordinary activities against revenue.
                // The margin based on ProfitLossFromOrdinaryOperatingActivities is summed
                // separately further down.
                if (report.Revenue != null && report.ProfitLossFromOrdinaryActivitiesBeforeTax != null)
                {
                    operatingMarginRevenue += report.Revenue;
                    operatingMarginProfitLossfromOrdinaryOperatingActivitiesPollutedByOneTimeEffect += report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                    if (operatingMarginAverageCount == 0)
                    {
                        operatingMarginRevenue = report.Revenue;
                        operatingMarginProfitLossfromOrdinaryOperatingActivitiesPollutedByOneTimeEffect = report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                    }
                    operatingMarginAverageCount++;
                }

                // Return on equity needs the pre-tax result plus both opening and closing equity.
                // A report missing either balance is skipped entirely, with no fallback.
                if (report.ProfitLossFromOrdinaryActivitiesBeforeTax != null && report.PrimoEquity != null &&
                    report.UltimoEquity != null)
                {
                    // Opening equity, closing equity and the result are kept as three sums so that
                    // the mean of the two balances can be taken after the loop.
                    returnOnEquityStartDateEquity += report.PrimoEquity;
                    returnOnEquityEndDateEquity += report.UltimoEquity;
                    returnOnEquityProfitLossFromOrdinaryActivitiesBeforeTax += report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                    if (returnOnEquityAverageCount == 0)
                    {
                        returnOnEquityStartDateEquity = report.PrimoEquity;
                        returnOnEquityEndDateEquity = report.UltimoEquity;
                        returnOnEquityProfitLossFromOrdinaryActivitiesBeforeTax = report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                    }
                    returnOnEquityAverageCount++;

                }

                // Liquidity ratio 2 pairs long-term investments and receivables with closing
                // short-term liabilities; both must be present.
                if (report.LongtermInvestmentsAndReceivables != null)
                {
                    if (report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        liquidityRatio2EndDateLongtermInvestmentsAndReceivables += report.LongtermInvestmentsAndReceivables;
                        liquidityRatio2EndDateShorttermLiabilitiesOtherThanProvisions += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (liquidityRatio2AverageCount == 0)
                        {
                            liquidityRatio2EndDateLongtermInvestmentsAndReceivables = report.LongtermInvestmentsAndReceivables;
                            liquidityRatio2EndDateShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                        liquidityRatio2AverageCount++;
                    }
                }

                // Uses the per-report averageLiabilities, so it runs only when that mean is
                // non-zero; a report whose liabilities are all zero is treated the same as one
                // without them.
                if (averageLiabilities != 0 && report.FinancingCosts != null)
                {
                    debtInterestEndDateLiabilitiesOtherThanProvisions += averageLiabilities;
                    debtInterestEndDateFinancingCosts += report.FinancingCosts;
                    if (debtInterestAverageCount == 0)
                    {
                        debtInterestEndDateLiabilitiesOtherThanProvisions = averageLiabilities;
                        debtInterestEndDateFinancingCosts = report.FinancingCosts;
                    }
                    debtInterestAverageCount++;
                }
                // Closing short-term liabilities are the shared denominator here. Cash feeds
                // liquidity ratio 1 and current assets feed working capital, each counted
                // separately, so one report can join one and not the other.
                if (report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    if (report.CashAndCashEquivalents != null)
                    {
                        liquidityRatio1EndDateCashAndCashEquivalents += report.CashAndCashEquivalents;
                        liquidityRatio1EndDateShorttermLiabilitiesOtherThanProvisions += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (liquidityRatio1AverageCount == 0)
                        {
                            liquidityRatio1EndDateCashAndCashEquivalents = report.CashAndCashEquivalents;
                            liquidityRatio1EndDateShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                        liquidityRatio1AverageCount++;
                    }

                    if (report.CurrentAssets != null)
                    {
                        // Current assets and short-term liabilities are kept as separate sums
                        // because working capital is later their difference, not their quotient.
                        workingCapitalAverageEndDateCurrentAssets += report.CurrentAssets;
                        workingCapitalAverageEndDateShorttermLiabilitiesOtherThanProvisions += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (workingCapitalCount == 0)
                        {
                            workingCapitalAverageEndDateCurrentAssets = report.CurrentAssets;
                            workingCapitalAverageEndDateShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                        workingCapitalCount++;
                    }
                }

                // Gearing sums averageLiabilities against closing equity over reports that have
                // both, with the same non-zero test as debt interest.
                if (averageLiabilities != 0 && report.UltimoEquity != null)
                {
                    gearingAverageEndDateLongtermInterestBearingDebt += averageLiabilities;
                    gearingAverageEndDateEquity += report.UltimoEquity;
                    if (gearingAverageCount == 0)
                    {
                        gearingAverageEndDateLongtermInterestBearingDebt = averageLiabilities;
                        gearingAverageEndDateEquity = report.UltimoEquity;
                    }
                    gearingAverageCount++;
                }
               
                // Receivables are divided by 1.25 and rounded to the nearest whole number by
                // Convert.ToInt64, e.g. 1001 becomes 801. A missing figure reaches Convert as a
                // null object and comes out as 0, so the next test also screens out reports
                // without receivables.
                long? shorttermReceivablesExVat = Convert.ToInt64(report.ShorttermReceivables / 1.25);
                if (shorttermReceivablesExVat != 0 && report.Revenue != null)
                {
                    // Skips a report whose revenue divided by the reduced receivables evaluates to
                    // zero, such as one with zero revenue. Only the revenue and reduced
                    // receivables of accepted reports are summed.
                    if (Convert.ToInt64(report.Revenue / shorttermReceivablesExVat) != 0)
                    {
                        daysCreditDebtorsEndDateRevenue += report.Revenue;
                        daysCreditDebtorsEndDateShorttermReceivables += shorttermReceivablesExVat;
                        if (daysCreditDebtorsCount == 0)
                        {
                            daysCreditDebtorsEndDateRevenue = report.Revenue;
                            daysCreditDebtorsEndDateShorttermReceivables = shorttermReceivablesExVat;
                        }
                        daysCreditDebtorsCount++;
                    }
                }

                
                // Any one of the three inventory parts is enough to enter. Each part present is
                // summed on its own, and the total is assembled after the loop.
                if (report.RawMaterialsAndConsumables != null || report.ContractWorkInProgress != null || report.ManufacturedGoodsAndGoodsForResale != null)
                {
                    if (report.RawMaterialsAndConsumables != null)
                    {
                        // Each part's sum starts at its own first report, so a part missing from
                        // early reports still starts correctly when it first appears.
                        inventoriesAverageEndDateRawMaterialAndConsumables += report.RawMaterialsAndConsumables;
                        if (rawMaterialsAndConsumablesCount == 0)
                        {
                            inventoriesAverageEndDateRawMaterialAndConsumables = report.RawMaterialsAndConsumables;
                        }
                        rawMaterialsAndConsumablesCount++;
                    }
                    if (report.ContractWorkInProgress != null)
                    {
                        inventoriesAverageEndDateContractWorkInProgress += report.ContractWorkInProgress;
                        if (contractWorkInProgressCount == 0)
                        {
                            inventoriesAverageEndDateContractWorkInProgress = report.ContractWorkInProgress;
                        }
                        contractWorkInProgressCount++;
                    }
                    if (report.ManufacturedGoodsAndGoodsForResale != null)
                    {
                        inventoriesAverageEndDateManufacturedGoodsAndGoodsForResale += report.ManufacturedGoodsAndGoodsForResale;
                        if (manufacturedGoodsAndGoodsForResaleCount == 0)
                        {
                            inventoriesAverageEndDateManufacturedGoodsAndGoodsForResale = report.ManufacturedGoodsAndGoodsForResale;
                        }
                        manufacturedGoodsAndGoodsForResaleCount++;
                    }

                    inventoriesAverageCount++;
                }

                // Return on operating assets needs operating profit, assets and other finance
                // income. The opening balance is AssetsPrimo when supplied and otherwise the
                // closing Assets, which makes the later mean of the two balances equal to the
                // closing figure for that report.
                if (report.ProfitLossFromOrdinaryOperatingActivities != null && report.Assets != null && report.OtherFinanceIncome != null)
                {
                    if (report.AssetsPrimo != null)
                    {
                        // A report without AssetsPrimo contributes its closing assets to both
                        // balance sums.
                        returnOnOperatingActAssetsStartDateAssets += report.AssetsPrimo;
                    }
                    else
                    {
                        returnOnOperatingActAssetsStartDateAssets += report.Assets;
                    }
                    returnOnOperatingActAssetsEndDateAssets += report.Assets;
                    returnOnOperatingActAssetsOtherFinanceIncome += report.OtherFinanceIncome;
                    returnOnOperatingActAssetsOperatingProfit += report.ProfitLossFromOrdinaryOperatingActivities;
                    // The first-report branch repeats the same AssetsPrimo fallback, since the
                    // overwrite must reproduce the value just added.
                    if (returnOnOperatingActAssetsCount == 0)
                    {
                        if (report.AssetsPrimo != null)
                        {
                            returnOnOperatingActAssetsStartDateAssets = report.AssetsPrimo;
                        }
                        else
                        {
                            returnOnOperatingActAssetsStartDateAssets = report.Assets;
                        }
                        returnOnOperatingActAssetsEndDateAssets = report.Assets;
                        returnOnOperatingActAssetsOtherFinanceIncome = report.OtherFinanceIncome;
                        returnOnOperatingActAssetsOperatingProfit = report.ProfitLossFromOrdinaryOperatingActivities;
                    }
                    returnOnOperatingActAssetsCount++;
                }

                // Margin on ProfitLossFromOrdinaryOperatingActivities, summed over reports with
                // both revenue and that profit.
                if (report.Revenue != null && report.ProfitLossFromOrdinaryOperatingActivities != null)
                {
                    avgRevenue += report.Revenue;
                    avgOp += report.ProfitLossFromOrdinaryOperatingActivities;
                    if (operatingMarginOperatingActCount == 0)
                    {
                        avgRevenue = report.Revenue;
                        avgOp = report.ProfitLossFromOrdinaryOperatingActivities;
                    }
                    operatingMarginOperatingActCount++;
                }

                // Return on equity from net ProfitLoss accepts either balance. The opening side
                // takes PrimoEquity or, failing that, UltimoEquity, and the closing side adds
                // UltimoEquity only when present. A report with ProfitLoss and only UltimoEquity
                // thus contributes that equity to both sides.
                if (report.ProfitLoss != null && (report.PrimoEquity != null || report.UltimoEquity != null))
                {
                    if (report.PrimoEquity != null)
                    {
                        avgPrimoEquity += report.PrimoEquity;
                    }
                    else if (report.UltimoEquity != null)
                    {
                        avgPrimoEquity += report.UltimoEquity;
                    }
                    if (report.UltimoEquity != null)
                    {
                        avgUltimoEquity += report.UltimoEquity;
                    }
                    // The result is added whichever equity side was found.
                    avgResult += report.ProfitLoss;
                    if (returnOnEquityProfitLossCount == 0)
                    {
                        if (report.PrimoEquity != null)
                        {
                            avgPrimoEquity = report.PrimoEquity;
                        }
                        else if (report.UltimoEquity != null) avgPrimoEquity = report.UltimoEquity;
                        // The closing sum starts at 0 rather than null when the first report lacks
                        // UltimoEquity, so later closing values can still be added onto it.
                        avgUltimoEquity = report.UltimoEquity ?? 0;
                        avgResult = report.ProfitLoss;
                    }
                    returnOnEquityProfitLossCount++;
                }

                // EbitdaMargin pairs revenue with GrossProfit, whereas the gross profit margin
                // below uses GrossProfitLoss; the two are separate report fields.
                if (report.Revenue != null && report.GrossProfit != null)
                {
                    ebitdaMarginAverageEndDateRevenue += report.Revenue;
                    ebitdaMarginAverageEndDateGrossProfit += report.GrossProfit;
                    if (ebitdaMarginAverageCount == 0)
                    {
                        ebitdaMarginAverageEndDateRevenue = report.Revenue;
                        ebitdaMarginAverageEndDateGrossProfit = report.GrossProfit;
                    }
                    ebitdaMarginAverageCount++;
                }

                // Dividend yield sets Yield against ContributedCapital; the real dividend yield
                // below sets the same Yield against closing equity.
                if (report.Yield != null && report.ContributedCapital != null)
                {
                    dividendYieldAverageEndDateYield += report.Yield;
                    dividendYieldAverageEndDateContributedCapital += report.ContributedCapital;
                    if (dividendYieldAverageCount == 0)
                    {
                        dividendYieldAverageEndDateYield = report.Yield;
                        dividendYieldAverageEndDateContributedCapital = report.ContributedCapital;
                    }
                    dividendYieldAverageCount++;
                }

                if (report.Yield != null && report.UltimoEquity != null)
                {
                    realDividendYieldAverageEndDateEquity += report.UltimoEquity;
                    realDividendYieldAverageEndDateYield += report.Yield;
                    if (realDividendYieldAverageCount == 0)
                    {
                        realDividendYieldAverageEndDateEquity = report.UltimoEquity;
                        realDividendYieldAverageEndDateYield = report.Yield;
                    }
                    realDividendYieldAverageCount++;
                }

                // Gross profit margin pairs GrossProfitLoss with revenue for reports that have
                // both.
                if (report.Revenue != null && report.GrossProfitLoss != null)
                {
                    grossProfitMarginAverageEndDateRevenue += report.Revenue;
                    grossProfitMarginAverageEndDateGrossProfit += report.GrossProfitLoss;
                    if (grossProfitMarginAverageCount == 0)
                    {
                        grossProfitMarginAverageEndDateRevenue = report.Revenue;
                        grossProfitMarginAverageEndDateGrossProfit = report.GrossProfitLoss;
                    }
                    grossProfitMarginAverageCount++;
                }

                // Interest coverage does not need all its inputs in the same report. Financing
                // income, financing costs and operating profit are each summed over the reports
                // that carry them, and the combined counter records reports with at least one.
                if (report.FinancingIncome != null || report.FinancingCosts != null || report.ProfitLossFromOrdinaryOperatingActivities != null)
                {
                    if (report.FinancingIncome != null)
                    {
                        interestCoverageRatioAverageEndDateFinancingIncome += report.FinancingIncome;
                        if (financingIncomeCount == 0)
                        {
                            interestCoverageRatioAverageEndDateFinancingIncome = report.FinancingIncome;
                        }
                        financingIncomeCount++;
                    }

                    if (report.FinancingCosts != null)
                    {
                        interestCoverageRatioAverageEndDateFinancingCosts += report.FinancingCosts;
                        if (interestCoverageFinancingCostsCount == 0)
                        {
                            interestCoverageRatioAverageEndDateFinancingCosts = report.FinancingCosts;
                        }
                        interestCoverageFinancingCostsCount++;
                    }
                    if (report.ProfitLossFromOrdinaryOperatingActivities != null)
                    {
                        interestCoverageRatioAverageEndDateProfitLossFromOrdinaryOperatingActivities += report.ProfitLossFromOrdinaryOperatingActivities;
                        if (interestCoverageOperatingProfitCount == 0)
                        {
                            interestCoverageRatioAverageEndDateProfitLossFromOrdinaryOperatingActivities = report.ProfitLossFromOrdinaryOperatingActivities;
                        }
                        interestCoverageOperatingProfitCount++;
                    }
                    interestCoverageRatioAverageCount++;
                }

                // Financing rate 1 needs property, plant and equipment, assets and closing
                // short-term liabilities together; after the loop it divides the first by assets
                // minus those liabilities.
                if (report.Assets != null && report.PropertyPlantAndEquipment != null && report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    financingRate1AverageEndDatePropertyPlantAndEquipment += report.PropertyPlantAndEquipment;
                    financingRate1AverageEndDateShorttermLiabilitiesOtherThanProvisions += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                    financingRate1AverageEndDateAssets += report.Assets;
                    if (financingRate1AverageCount == 0)
                    {
                        financingRate1AverageEndDatePropertyPlantAndEquipment = report.PropertyPlantAndEquipment;
                        financingRate1AverageEndDateShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        financingRate1AverageEndDateAssets = report.Assets;
                    }
                    financingRate1AverageCount++;
                }

                // Financing rate 2 pairs current assets with closing short-term liabilities.
                if (report.CurrentAssets != null && report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    financingRate2AverageEndDateShorttermLiabilitiesOtherThanProvisions += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                    financingRate2AverageEndDateCurrentAssets += report.CurrentAssets;
                    if (financingRate2AverageCount == 0)
                    {
                        financingRate2AverageEndDateShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        financingRate2AverageEndDateCurrentAssets = report.CurrentAssets;
                    }
                    financingRate2AverageCount++;
                }

                // Liquidity ratio 3 is summed under the same condition as liquidity ratio 1, cash
                // against closing short-term liabilities, into its own accumulators.
                if (report.UltimoShorttermLiabilitiesOtherThanProvisions != null &&
                    report.CashAndCashEquivalents != null)
                {
                    liquidityRatio3AverageEndDateUltimoShorttermLiabilitiesOtherThanProvisions += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                    liquidityRatio3AverageEndDateCashAndCashEquivalents += report.CashAndCashEquivalents;
                    if (liquidityRatio3AverageCount == 0)
                    {
                        liquidityRatio3AverageEndDateUltimoShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        liquidityRatio3AverageEndDateCashAndCashEquivalents = report.CashAndCashEquivalents;
                    }
                    liquidityRatio3AverageCount++;
                }

                // Asset turnover over the mean of opening and closing assets. As in the operating
                // assets block, opening assets fall back to closing assets when AssetsPrimo is
                // missing.
                if (report.Revenue != null && report.Assets != null)
                {
                    if (report.AssetsPrimo != null)
                    {
                        assetTurnoverAarsRatioOneStartDateAssets += report.AssetsPrimo;
                    }
                    else
                    {
                        assetTurnoverAarsRatioOneStartDateAssets += report.Assets;
                    }

                    assetTurnoverAarsRatioOneEndDateAssets += report.Assets;
                    assetTurnoverAarsRatioOneEndDateRevenue += report.Revenue;
                    if (assetTurnoverAarsRatioOneAverageCount == 0)
                    {
                        if (report.AssetsPrimo != null)
                        {
                            assetTurnoverAarsRatioOneStartDateAssets = report.AssetsPrimo;
                        }
                        else
                        {
                            assetTurnoverAarsRatioOneStartDateAssets = report.Assets;
                        }

                        assetTurnoverAarsRatioOneEndDateAssets = report.Assets;
                        assetTurnoverAarsRatioOneEndDateRevenue = report.Revenue;
                    }

                    assetTurnoverAarsRatioOneAverageCount++;
                }

                // Any one of the five components lets a report in. Each present component goes
                // into its own sum with its own counter, and netInterestBearingDebtCount counts
                // reports with at least one.
                if (report.LongtermDebtToBanks != null || report.LongtermDebtToOtherCreditInstitutions != null ||
                    report.LongtermMortgageDebt != null || report.LongtermInvestmentsAndReceivables != null ||
                    report.CashAndCashEquivalents != null)
                {
                    if (report.LongtermDebtToBanks != null)
                    {
                        longtermDebtToBanks += report.LongtermDebtToBanks;
                        if (longtermDebtToBanksCount == 0)
                        {
                            longtermDebtToBanks = report.LongtermDebtToBanks;
                        }
                        longtermDebtToBanksCount++;
                    }

                    if (report.LongtermDebtToOtherCreditInstitutions != null)
                    {
                        longtermDebtToOtherCreditInstitutions += report.LongtermDebtToOtherCreditInstitutions;
                        if (longtermDebtToOtherCreditInstitutionsCount == 0)
                        {
                            longtermDebtToOtherCreditInstitutions = report.LongtermDebtToOtherCreditInstitutions;
                        }
                        longtermDebtToOtherCreditInstitutionsCount++;
                    }

                    if (report.LongtermMortgageDebt != null)
                    {
                        longtermMortgageDebt += report.LongtermMortgageDebt;
                        if (longtermMortgageDebtCount == 0)
                        {
                            longtermMortgageDebt = report.LongtermMortgageDebt;
                        }
                        longtermMortgageDebtCount++;
                    }

                    if (report.LongtermInvestmentsAndReceivables != null)
                    {
                        longtermInvestmentsAndReceivables += report.LongtermInvestmentsAndReceivables;
                        if (longtermInvestmentsAndReceivablesDebtCount == 0)
                        {
                            longtermInvestmentsAndReceivables = report.LongtermInvestmentsAndReceivables;
                        }
                        longtermInvestmentsAndReceivablesDebtCount++;
                    }

                    if (report.CashAndCashEquivalents != null)
                    {
                        cashAndCashEquivalents += report.CashAndCashEquivalents;
                        if (cashAndCashEquivalentsDebtCount == 0)
                        {
                            cashAndCashEquivalents = report.CashAndCashEquivalents;
                        }
                        cashAndCashEquivalentsDebtCount++;
                    }
                    netInterestBearingDebtCount++;
                }

                // Return on investment 2 sums operating profit and closing equity; net
                // interest-bearing debt is added to the equity sum only after the loop.
                if (report.UltimoEquity != null && report.ProfitLossFromOrdinaryOperatingActivities != null)
                {
                    returnOnInvestment2Equity += report.UltimoEquity;
                    returnOnInvestment2OperatingProfit += report.ProfitLossFromOrdinaryOperatingActivities;
                    if (returnOnInvestment2Count == 0)
                    {
                        returnOnInvestment2Equity = report.UltimoEquity;
                        returnOnInvestment2OperatingProfit = report.ProfitLossFromOrdinaryOperatingActivities;
                    }
                    returnOnInvestment2Count++;
                }

                // Share of short-term liabilities: closing short-term liabilities against the
                // total LiabilitiesOtherThanProvisions of the same reports.
                if (report.LiabilitiesOtherThanProvisions != null && report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    shorttermLiabilitiesLiabilitiesOtherThanProvisions += report.LiabilitiesOtherThanProvisions;
                    shorttermLiabilitiesUltimoShorttermLiabilitiesOtherThanProvisions += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                    if (shorttermLiabilitiesCount == 0)
                    {
                        shorttermLiabilitiesLiabilitiesOtherThanProvisions = report.LiabilitiesOtherThanProvisions;
                        shorttermLiabilitiesUltimoShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                    }
                    shorttermLiabilitiesCount++;
                }

                // Liquidity ratio 1 Aars sets current assets against closing short-term
                // liabilities for reports with both, which is the same pairing and condition as
                // financing rate 2.
                if (report.CurrentAssets != null && report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    liquidityRatio1AarsEndDateShorttermLiabilitiesOtherThanProvisions += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                    liquidityRatio1AarsEndDateCurrentAssets += report.CurrentAssets;
                    if (liquidityRatio1AarsCount == 0)
                    {
                        liquidityRatio1AarsEndDateShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        liquidityRatio1AarsEndDateCurrentAssets = report.CurrentAssets;
                    }
                    liquidityRatio1AarsCount++;
                }

                // Liquidity ratio 2 Aars sums current assets and short-term liabilities
                // independently, so each side may come from a different set of reports;
                // inventories are subtracted from current assets after the loop.
                if (report.CurrentAssets != null || report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    if (report.CurrentAssets != null)
                    {
                        liquidityRatio2AarsEndDateCurrentAssets += report.CurrentAssets;
                        if (liquidityRatio2AarsCurrentAssetsCount == 0)
                        {
                            liquidityRatio2AarsEndDateCurrentAssets = report.CurrentAssets;
                        }
                        liquidityRatio2AarsCurrentAssetsCount++;
                    }

                    if (report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        liquidityRatio2AarsEndDateShorttermLiabilitiesOtherThanProvisions += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (liquidityRatio2AarsShorttermLiabilitiesCount == 0)
                        {
                            liquidityRatio2AarsEndDateShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                        liquidityRatio2AarsShorttermLiabilitiesCount++;
                    }
                    liquidityRatio2AarsCount++;
                }

                // Opening and closing trade receivables are reduced and rounded the same way as
                // ShorttermReceivables above, with a missing figure becoming 0.
                long? primoShorttermTradeReceivablesExVat = Convert.ToInt64(report.PrimoShorttermTradeReceivables / 1.25);
                long? shorttermTradeReceivablesExVat = Convert.ToInt64(report.ShorttermTradeReceivables / 1.25);
                // Both reduced balances must be non-zero and so must their sum, so a report with,
                // for example, 500 opening and -500 closing is left out; revenue must also be
                // present.
                if (primoShorttermTradeReceivablesExVat != 0 && shorttermTradeReceivablesExVat != 0 &&
                    primoShorttermTradeReceivablesExVat + shorttermTradeReceivablesExVat != 0 && report.Revenue != null)
                {
                    // As with DaysCreditDebtors, a report whose revenue divided by the summed
                    // balances evaluates to zero is skipped.
                    if (Convert.ToInt64(report.Revenue / (primoShorttermTradeReceivablesExVat + shorttermTradeReceivablesExVat)) != 0)
                    {
                        daysCreditDebtorsAarsEndDateRevenue += report.Revenue;
                        daysCreditDebtorsAarsStartDateShorttermTradeReceivables += primoShorttermTradeReceivablesExVat;
                        daysCreditDebtorsAarsEndDateShorttermTradeReceivables += shorttermTradeReceivablesExVat;
                        if (daysCreditDebtorsAarsCount == 0)
                        {
                            daysCreditDebtorsAarsEndDateRevenue = report.Revenue;
                            daysCreditDebtorsAarsStartDateShorttermTradeReceivables = primoShorttermTradeReceivablesExVat;
                            daysCreditDebtorsAarsEndDateShorttermTradeReceivables = shorttermTradeReceivablesExVat;
                        }
                        daysCreditDebtorsAarsCount++;
                    }
                }

                // Revenue and cash from the same reports; CashRevenue later divides the cash sum
                // by the revenue sum.
                if (report.Revenue != null && report.CashAndCashEquivalents != null)
                {
                    avgOmsaetningKassebeholdning += report.Revenue;
                    avgOmsaetningKassebeholdning2 += report.CashAndCashEquivalents;
                    if (cashRevenueCount == 0)
                    {
                        avgOmsaetningKassebeholdning = report.Revenue;
                        avgOmsaetningKassebeholdning2 = report.CashAndCashEquivalents;
                    }
                    cashRevenueCount++;
                }

                // Any one of the five net working capital parts admits a report; each present part
                // is summed separately for the combination after the loop.
                if (report.CurrentAssets != null || report.UltimoShorttermLiabilitiesOtherThanProvisions != null ||
                    report.CashAndCashEquivalents != null || report.ShorttermInvestments != null ||
                    report.ShorttermTaxPayables != null)
                {
                    if (report.CurrentAssets != null)
                    {
                        netWorkindCapitalAverageEndDateCurrentAssets += report.CurrentAssets;
                        if (netWorkindCapitalCurrentAssetsCount == 0)
                        {
                            netWorkindCapitalAverageEndDateCurrentAssets = report.CurrentAssets;
                        }
                        netWorkindCapitalCurrentAssetsCount++;
                    }

                    if (report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        netWorkindCapitalAverageEndDateShorttermLiabilitiesOtherThanProvisions += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (netWorkindCapitalShorttermLiabilitiesCount == 0)
                        {
                            netWorkindCapitalAverageEndDateShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                        netWorkindCapitalShorttermLiabilitiesCount++;
                    }

                    if (report.CashAndCashEquivalents != null)
                    {
                        netWorkindCapitalAverageEndDateCashAndCashEquivalents += report.CashAndCashEquivalents;
                        if (netWorkindCapitalCashAndCashEquivalentsCount == 0)
                        {
                            netWorkindCapitalAverageEndDateCashAndCashEquivalents = report.CashAndCashEquivalents;
                        }
                        netWorkindCapitalCashAndCashEquivalentsCount++;
                    }

                    if (report.ShorttermInvestments != null)
                    {
                        netWorkindCapitalAverageEndDateShorttermInvestments += report.ShorttermInvestments;
                        if (netWorkindCapitalShorttermInvestmentsCount == 0)
                        {
                            netWorkindCapitalAverageEndDateShorttermInvestments = report.ShorttermInvestments;
                        }
                        netWorkindCapitalShorttermInvestmentsCount++;
                    }

                    if (report.ShorttermTaxPayables != null)
                    {
                        netWorkindCapitalAverageEndDateShorttermTaxPayables += report.ShorttermTaxPayables;
                        if (netWorkindCapitalShorttermTaxPayablesCount == 0)
                        {
                            netWorkindCapitalAverageEndDateShorttermTaxPayables = report.ShorttermTaxPayables;
                        }
                        netWorkindCapitalShorttermTaxPayablesCount++;
                    }

                    netWorkindCapitalAverageCount++;
                }

                // Inner value pairs closing equity with ContributedCapital from reports that hold
                // both.
                if (report.UltimoEquity != null && report.ContributedCapital != null)
                {
                    avgEquity += report.UltimoEquity;
                    avgContri += report.ContributedCapital;
                    if (innerValueCount == 0)
                    {
                        avgEquity = report.UltimoEquity;
                        avgContri = report.ContributedCapital;
                    }
                    innerValueCount++;
                }

                // GrossProfit is summed twice under the same condition, into avgGrossProfit3 and
                // avgGrossProfit4, so the two sums are always equal. They serve CompagnyGearing
                // and DebtFactor respectively.
                if (report.GrossProfit != null)
                {
                    avgGrossProfit3 += report.GrossProfit;
                    if (compagnyGearingAverageCount == 0)
                    {
                        avgGrossProfit3 = report.GrossProfit;
                    }
                    compagnyGearingAverageCount++;
                }

                if (report.GrossProfit != null)
                {
                    avgGrossProfit4 += report.GrossProfit;
                    if (debtFactorAverageCount == 0)
                    {
                        avgGrossProfit4 = report.GrossProfit;
                    }
                    debtFactorAverageCount++;
                }

                // Sums AverageNumberOfEmployees over the reports that carry it. The sum is not
                // divided by its counter before it is stored as NumberOfEmployees.
                if (report.AverageNumberOfEmployees != null)
                {
                    avgEmployeesMedARS += report.AverageNumberOfEmployees;
                    if (numberOfEmployeesCount == 0)
                    {
                        avgEmployeesMedARS = report.AverageNumberOfEmployees;
                    }
                    numberOfEmployeesCount++;
                }

                // Employee cost share pairs EmployeeBenefitsExpense with the revenue of the same
                // report.
                if (report.EmployeeBenefitsExpense != null && report.Revenue != null)
                {
                    avgEmployeeCost += report.EmployeeBenefitsExpense;
                    avgRevenue5 += report.Revenue;
                    if (employeeBenefitsExOfRevenueAverageCount == 0)
                    {
                        avgEmployeeCost = report.EmployeeBenefitsExpense;
                        avgRevenue5 = report.Revenue;
                    }
                    employeeBenefitsExOfRevenueAverageCount++;
                }

                // Revenue per employee pairs revenue with AverageNumberOfEmployees of the same
                // report; the revenue sum is later divided by the sum of employee numbers.
                if (report.AverageNumberOfEmployees != null && report.Revenue != null)
                {
                    avgAntalAnsatte += report.AverageNumberOfEmployees;
                    avgOmsaetningMedAnsatte += report.Revenue;
                    if (revenuePerEmployeeAverageCount == 0)
                    {
                        avgAntalAnsatte = report.AverageNumberOfEmployees;
                        avgOmsaetningMedAnsatte = report.Revenue;
                    }
                    revenuePerEmployeeAverageCount++;
                }

                // Financial gearing: total LiabilitiesOtherThanProvisions against closing equity
                // for reports with both.
                if (report.LiabilitiesOtherThanProvisions != null && report.UltimoEquity != null)
                {
                    avgFremmedkapital += report.LiabilitiesOtherThanProvisions;
                    avgEgenkapital += report.UltimoEquity;
                    if (financialGearingAverageCount == 0)
                    {
                        avgFremmedkapital = report.LiabilitiesOtherThanProvisions;
                        avgEgenkapital = report.UltimoEquity;
                    }
                    financialGearingAverageCount++;
                }

                // Total assets for CurrentAssetsOfAssets use reported Assets only, without the
                // non-current plus current fallback applied to summary.Assets.
                if (report.Assets != null)
                {
                    avgTotalAssets += report.Assets;
                    if(currentAssetsOfAssetsCount == 0)
                    {
                        avgTotalAssets = report.Assets;
                    }
                    currentAssetsOfAssetsCount++;
                }

                // Long-term asset financing sums closing equity, non-current assets and closing
                // long-term liabilities independently; any one of them admits a report.
                if (report.UltimoEquity != null || report.UltimoLongtermLiabilitiesOtherThanProvisions != null || report.NoncurrentAssets != null)
                {
                    if (report.UltimoEquity != null)
                    {
                        avgUltimoEquity3 += report.UltimoEquity;
                        if (longtermAssetFinancingEquityCount == 0)
                        {
                            avgUltimoEquity3 = report.UltimoEquity;
                        }
                        longtermAssetFinancingEquityCount++;
                    }

                    if (report.NoncurrentAssets != null)
                    {
                        avgNoncurrentAssets += report.NoncurrentAssets;
                        if (longtermAssetFinancingNoncurrentAssetsCount == 0)
                        {
                            avgNoncurrentAssets = report.NoncurrentAssets;
                        }
                        longtermAssetFinancingNoncurrentAssetsCount++;
                    }

                    if (report.UltimoLongtermLiabilitiesOtherThanProvisions != null)
                    {
                        avgRenteBaerendeGaeld += report.UltimoLongtermLiabilitiesOtherThanProvisions;
                        if (longtermAssetFinancingLongtermLiabilitiesCount == 0)
                        {
                            avgRenteBaerendeGaeld = report.UltimoLongtermLiabilitiesOtherThanProvisions;
                        }
                        longtermAssetFinancingLongtermLiabilitiesCount++;
                    }
                    // Counts reports with any of the three parts; it is copied to
                    // LongtermAssetFinancingCount at the end.
                    longtermAssetFinancingCount++;
                }
            }
            // Turns each running sum into a mean by its own count, e.g. FinancingCosts 100 over 2
            // reports gives 50. A figure that no report supplied has a count of 0 and was never
            // assigned from a report.
            summary.FinancingCosts = summary.FinancingCosts / financingCostsCount;
            summary.Yield = summary.Yield / yieldCount;
            summary.Equity = summary.Equity / equityCount;
            summary.PrimoEquity = summary.PrimoEquity / primoEquityCount;
            summary.Provisions = summary.Provisions / provisionsCount;
            // The first two liability means are of ultimo values and the next two of primo values,
            // matching the sums built in the loop.
            summary.LongtermLiabilitiesOtherThanProvisions = summary.LongtermLiabilitiesOtherThanProvisions / longtermLiabilitiesOtherThanProvisionsCount;
            summary.ShorttermLiabilitiesOtherThanProvisions = summary.ShorttermLiabilitiesOtherThanProvisions / shorttermLiabilitiesOtherThanProvisionsCount;
            summary.PrimoLongtermLiabilitiesOtherThanProvisions = summary.PrimoLongtermLiabilitiesOtherThanProvisions / primoLongtermLiabilitiesOtherThanProvisionsCount;
            summary.PrimoShorttermLiabilitiesOtherThanProvisions = summary.PrimoShorttermLiabilitiesOtherThanProvisions / primoShorttermLiabilitiesOtherThanProvisionsCount;
            // The Revenue mean is what the summary exposes; none of the ratios below read it.
            summary.Revenue = summary.Revenue / revenueCount;
            summary.GrossProfitLoss = summary.GrossProfitLoss / grossProfitLossCount;
            summary.ProfitLossFromOrdinaryOperatingActivities = summary.ProfitLossFromOrdinaryOperatingActivities / profitLossFromOrdinaryOperatingActivitiesCount;
            summary.ProfitLossFromOrdinaryActivitiesBeforeTax = summary.ProfitLossFromOrdinaryActivitiesBeforeTax / profitLossFromOrdinaryActivitiesBeforeTaxCount;
            summary.ProfitLoss = summary.ProfitLoss / profitLossCount;
            summary.IntangibleAssets = summary.IntangibleAssets / intangibleAssetsCount;
            summary.PropertyPlantAndEquipment = summary.PropertyPlantAndEquipment / propertyPlantAndEquipmentCount;
            summary.LongtermInvestmentsAndReceivables = summary.LongtermInvestmentsAndReceivables / longtermInvestmentsAndReceivablesCount;
            summary.NoncurrentAssets = summary.NoncurrentAssets / noncurrentAssetsCount;
            summary.Inventories = summary.Inventories / inventoriesCount;
            summary.ShorttermReceivables = summary.ShorttermReceivables / shorttermReceivablesCount;
            summary.ShorttermInvestments = summary.ShorttermInvestments / shorttermInvestmentsCount;
            summary.CashAndCashEquivalents = summary.CashAndCashEquivalents / cashAndCashEquivalentsCount;
            summary.CurrentAssets = summary.CurrentAssets / currentAssetsCount;
            // The Assets mean includes reports whose total was rebuilt from non-current plus
            // current assets.
            summary.Assets = summary.Assets / assetsCount;

            // Zero denominators become null before the ratios are formed. Decimal division by zero
            // throws, while division with a null operand yields null. A zeroed sum therefore gives
            // a null ratio and also stops that ratio's AverageCount below from rising.
            if (netDebtEndDateAssets == 0) netDebtEndDateAssets = null;
            if (interestCoverageRatioAverageEndDateFinancingCosts == 0) interestCoverageRatioAverageEndDateFinancingCosts = null;
            if (returnOnInvestment2Equity == 0) returnOnInvestment2Equity = null;
            if (netInterestBearingDebt == 0) netInterestBearingDebt = null;
            if (solidityRatioEndDateAssets == 0) solidityRatioEndDateAssets = null;
            if (avgPrimoEquity == 0) avgPrimoEquity = null;
            if (avgUltimoEquity == 0) avgUltimoEquity = null;
            // A null on either side makes the sum null, so this fires only when both balances are
            // non-null and cancel, e.g. opening 500 and closing -500. Both are then cleared so the
            // averaged denominator is null rather than zero.
            if (avgPrimoEquity + avgUltimoEquity == 0)
            {
                avgPrimoEquity = null;
                avgUltimoEquity = null;
            }
            // Cleared here when zero: assets for return on assets, revenue for the two operating
            // margins and the EBITDA margin, contributed capital for dividend yield, and assets
            // for asset turnover.
            if (returnOnAssetsOneEndDate == 0) returnOnAssetsOneEndDate = null;
            if (operatingMarginRevenue == 0) operatingMarginRevenue = null;
            if (avgRevenue == 0) avgRevenue = null;
            if (ebitdaMarginAverageEndDateRevenue == 0) ebitdaMarginAverageEndDateRevenue = null;
            if (dividendYieldAverageEndDateContributedCapital == 0) dividendYieldAverageEndDateContributedCapital = null;
            if (assetTurnoverRatioOneAverageAssetPollutedByOneTimeEffect == 0) assetTurnoverRatioOneAverageAssetPollutedByOneTimeEffect = null;
            // The two pre-tax return on equity balances are cleared one by one first; a single
            // null then makes their sum and the ratio null.
            if (returnOnEquityStartDateEquity == 0) returnOnEquityStartDateEquity = null;
            if (returnOnEquityEndDateEquity == 0) returnOnEquityEndDateEquity = null;
            // Same cancelling check as for the net-result equity balances.
            if (returnOnEquityStartDateEquity + returnOnEquityEndDateEquity == 0)
            {
                returnOnEquityStartDateEquity = null;
                returnOnEquityEndDateEquity = null;
            }
            // Short-term liabilities for liquidity ratios 1 and 2 and the averaged liabilities for
            // debt interest are the denominators cleared here.
            if (liquidityRatio2EndDateShorttermLiabilitiesOtherThanProvisions == 0) liquidityRatio2EndDateShorttermLiabilitiesOtherThanProvisions = null;
            if (debtInterestEndDateLiabilitiesOtherThanProvisions == 0) debtInterestEndDateLiabilitiesOtherThanProvisions = null;
            if (liquidityRatio1EndDateShorttermLiabilitiesOtherThanProvisions == 0) liquidityRatio1EndDateShorttermLiabilitiesOtherThanProvisions = null;
            // Both revenue and receivables are cleared for DaysCreditDebtors. Zero receivables
            // would break the inner division, and zero revenue would give a zero turnover that 365
            // is then divided by.
            if (daysCreditDebtorsEndDateRevenue == 0) daysCreditDebtorsEndDateRevenue = null;
            if (daysCreditDebtorsEndDateShorttermReceivables == 0) daysCreditDebtorsEndDateShorttermReceivables = null;
            if (gearingAverageEndDateEquity == 0) gearingAverageEndDateEquity = null;
            // The opening and closing operating asset sums are cleared separately, then jointly if
            // they cancel.
            if (returnOnOperatingActAssetsStartDateAssets == 0) returnOnOperatingActAssetsStartDateAssets = null;
            if (returnOnOperatingActAssetsEndDateAssets == 0) returnOnOperatingActAssetsEndDateAssets = null;
            if (returnOnOperatingActAssetsStartDateAssets + returnOnOperatingActAssetsEndDateAssets == 0)
            {
                returnOnOperatingActAssetsStartDateAssets = null;
                returnOnOperatingActAssetsEndDateAssets = null;
            }
            // Denominators for real dividend yield and gross profit margin.
            if (realDividendYieldAverageEndDateEquity == 0) realDividendYieldAverageEndDateEquity = null;
            if (grossProfitMarginAverageEndDateRevenue == 0) grossProfitMarginAverageEndDateRevenue = null;
            if (financingRate1AverageEndDateAssets == 0) financingRate1AverageEndDateAssets = null;
            if (financingRate1AverageEndDateShorttermLiabilitiesOtherThanProvisions == 0) financingRate1AverageEndDateShorttermLiabilitiesOtherThanProvisions = null;
            // Financing rate 1 divides by assets minus short-term liabilities, so equal sums such
            // as 1000 and 1000 clear both. The rate is then null instead of dividing by zero.
            if (financingRate1AverageEndDateAssets - financingRate1AverageEndDateShorttermLiabilitiesOtherThanProvisions == 0)
            {
                financingRate1AverageEndDateAssets = null;
                financingRate1AverageEndDateShorttermLiabilitiesOtherThanProvisions = null;
            }
            // Denominators for financing rate 2 and liquidity ratio 3.
            if (financingRate2AverageEndDateShorttermLiabilitiesOtherThanProvisions == 0) financingRate2AverageEndDateShorttermLiabilitiesOtherThanProvisions = null;
            if (liquidityRatio3AverageEndDateUltimoShorttermLiabilitiesOtherThanProvisions == 0) liquidityRatio3AverageEndDateUltimoShorttermLiabilitiesOtherThanProvisions = null;
            if (assetTurnoverAarsRatioOneStartDateAssets == 0) assetTurnoverAarsRatioOneStartDateAssets = null;
            if (assetTurnoverAarsRatioOneEndDateAssets == 0) assetTurnoverAarsRatioOneEndDateAssets = null;
            // Cancelling check for the two asset balances behind the Aars asset turnover.
            if (assetTurnoverAarsRatioOneStartDateAssets + assetTurnoverAarsRatioOneEndDateAssets == 0)
            {
                assetTurnoverAarsRatioOneStartDateAssets = null;
                assetTurnoverAarsRatioOneEndDateAssets = null;
            }
            // Denominators for the short-term liabilities share and liquidity ratio 1 Aars.
            if (shorttermLiabilitiesLiabilitiesOtherThanProvisions == 0) shorttermLiabilitiesLiabilitiesOtherThanProvisions = null;
            if (liquidityRatio1AarsEndDateShorttermLiabilitiesOtherThanProvisions == 0) liquidityRatio1AarsEndDateShorttermLiabilitiesOtherThanProvisions = null;
            if (liquidityRatio2AarsEndDateQuickAssets == 0) liquidityRatio2AarsEndDateQuickAssets = null;
            if (liquidityRatio2AarsEndDateShorttermLiabilitiesOtherThanProvisions == 0) liquidityRatio2AarsEndDateShorttermLiabilitiesOtherThanProvisions = null;
            // Revenue is cleared as well because DaysCreditDebtorsAars divides daysInYear by the
            // revenue-based turnover, as with DaysCreditDebtors.
            if (daysCreditDebtorsAarsEndDateRevenue == 0) daysCreditDebtorsAarsEndDateRevenue = null;
            if (daysCreditDebtorsAarsStartDateShorttermTradeReceivables == 0) daysCreditDebtorsAarsStartDateShorttermTradeReceivables = null;
            if (daysCreditDebtorsAarsEndDateShorttermTradeReceivables == 0) daysCreditDebtorsAarsEndDateShorttermTradeReceivables = null;
            // Cancelling check for the opening and closing trade receivables.
            if (daysCreditDebtorsAarsStartDateShorttermTradeReceivables + daysCreditDebtorsAarsEndDateShorttermTradeReceivables == 0)
            {
                daysCreditDebtorsAarsStartDateShorttermTradeReceivables = null;
                daysCreditDebtorsAarsEndDateShorttermTradeReceivables = null;
            }
            // Remaining denominators: revenue for CashRevenue, contributed capital for InnerValue,
            // gross profit for CompagnyGearing and DebtFactor, revenue for the employee cost
            // share, employee numbers for revenue per employee, equity for FinancialGearing and
            // assets for CurrentAssetsOfAssets.
            if (avgOmsaetningKassebeholdning == 0) avgOmsaetningKassebeholdning = null;
            if (netWorkindCapital == 0) netWorkindCapital = null;
            if (avgContri == 0) avgContri = null;
            if (avgGrossProfit3 == 0) avgGrossProfit3 = null;
            if (avgGrossProfit4 == 0) avgGrossProfit4 = null;
            // A zero employee sum is also cleared, so NumberOfEmployees becomes null and its count
            // stays unchanged.
            if (avgEmployeesMedARS == 0) avgEmployeesMedARS = null;
            if (avgRevenue5 == 0) avgRevenue5 = null;
            if (avgAntalAnsatte == 0) avgAntalAnsatte = null;
            if (avgEgenkapital == 0) avgEgenkapital = null;
            if (avgTotalAssets == 0) avgTotalAssets = null;
            if (longtermAssetFinancingCapital == 0) longtermAssetFinancingCapital = null;

            // The inventory total adds whichever of the three part sums exist; e.g. raw materials
            // 200 and goods 300 with no work in progress give 500. It stays null when no part
            // exists and is cleared when the parts add to 0. It feeds liquidity ratio 2 Aars,
            // CurrentAssetsOfAssets and LongtermAssetFinancing.
            if (inventoriesAverageEndDateRawMaterialAndConsumables != null) inventoriesAverageEndDateTotal = inventoriesAverageEndDateRawMaterialAndConsumables;
            if (inventoriesAverageEndDateContractWorkInProgress != null)
                if (inventoriesAverageEndDateTotal != null)
                    inventoriesAverageEndDateTotal += inventoriesAverageEndDateContractWorkInProgress;
                else inventoriesAverageEndDateTotal = inventoriesAverageEndDateContractWorkInProgress;
            if (inventoriesAverageEndDateManufacturedGoodsAndGoodsForResale != null)
                if (inventoriesAverageEndDateTotal != null)
                    inventoriesAverageEndDateTotal += inventoriesAverageEndDateManufacturedGoodsAndGoodsForResale;
                else inventoriesAverageEndDateTotal = inventoriesAverageEndDateManufacturedGoodsAndGoodsForResale;
            if (inventoriesAverageEndDateTotal == 0) inventoriesAverageEndDateTotal = null;

            // Each ratio is the summed numerator over the summed denominator, which equals the
            // ratio of the means because both sums cover the same reports. The cast to decimal?
            // makes the division decimal rather than integer.
            summary.ReturnOnAssets = (decimal?)returnOnAssetsOneEarningPollutedByOneTimeEffect / returnOnAssetsOneEndDate;
            // The AverageCount properties rise by one when every input is non-null, whether or not
            // the ratio itself is zero; a ratio with a missing input leaves its count unchanged.
            if (returnOnAssetsOneEarningPollutedByOneTimeEffect != null && returnOnAssetsOneEndDate != null) summary.ReturnOnAssetsAverageCount++;
            summary.AssetTurnoverRatio = (decimal?)assetTurnoverRatioOneRevenue / assetTurnoverRatioOneAverageAssetPollutedByOneTimeEffect;
            // Revenue over assets for reports with both.
            if (assetTurnoverRatioOneRevenue != null && assetTurnoverRatioOneAverageAssetPollutedByOneTimeEffect != null) summary.AssetTurnoverRatioAverageCount++;
            summary.NetDebt = (decimal?)netDebtEndDateLiabilitiesOtherThanProvisions / netDebtEndDateAssets;
            // Averaged liabilities over assets; reports without liability data still count through
            // their assets.
            if (netDebtEndDateLiabilitiesOtherThanProvisions != null && netDebtEndDateAssets != null) summary.NetDebtAverageCount++;
            summary.SolidityRatio = (decimal?)solidityRatioEndDateEquity / solidityRatioEndDateAssets;
            // Closing equity over assets.
            if (solidityRatioEndDateEquity != null && solidityRatioEndDateAssets != null) summary.SolidityRatioAverageCount++;
            summary.OperatingMargin = (decimal?)operatingMarginProfitLossfromOrdinaryOperatingActivitiesPollutedByOneTimeEffect / operatingMarginRevenue;
            if (operatingMarginProfitLossfromOrdinaryOperatingActivitiesPollutedByOneTimeEffect != null && operatingMarginRevenue != null) summary.OperatingMarginAverageCount++;
            // Pre-tax result over the mean of opening and closing equity. Example: a result of 120
            // with equity 500 at the start and 700 at the end gives 120 over 600, so 0.2.
            summary.ReturnOnEquity = (decimal?)returnOnEquityProfitLossFromOrdinaryActivitiesBeforeTax /
                ((decimal?)(returnOnEquityStartDateEquity + returnOnEquityEndDateEquity) / numberOfBalances);
            if (returnOnEquityProfitLossFromOrdinaryActivitiesBeforeTax != null && returnOnEquityStartDateEquity != null && returnOnEquityEndDateEquity != null) summary.ReturnOnEquityAverageCount++;
            // Long-term investments and receivables over closing short-term liabilities.
            summary.LiquidityRatio2 = (decimal?)liquidityRatio2EndDateLongtermInvestmentsAndReceivables / liquidityRatio2EndDateShorttermLiabilitiesOtherThanProvisions;
            if (liquidityRatio2EndDateLongtermInvestmentsAndReceivables != null && liquidityRatio2EndDateShorttermLiabilitiesOtherThanProvisions != null) summary.LiquidityRatio2AverageCount++;
            // Financing costs over averaged liabilities, both summed over reports with non-zero
            // average liabilities and financing costs.
            summary.DebtInterest = (decimal?)debtInterestEndDateFinancingCosts / debtInterestEndDateLiabilitiesOtherThanProvisions;
            if (debtInterestEndDateFinancingCosts != null && debtInterestEndDateLiabilitiesOtherThanProvisions != null) summary.DebtInterestAverageCount++;
            // Cash over closing short-term liabilities.
            summary.LiquidityRatio1 = (decimal?)liquidityRatio1EndDateCashAndCashEquivalents / liquidityRatio1EndDateShorttermLiabilitiesOtherThanProvisions;
            if (liquidityRatio1EndDateCashAndCashEquivalents != null && liquidityRatio1EndDateShorttermLiabilitiesOtherThanProvisions != null) summary.LiquidityRatio1AverageCount++;
            // Working capital is the only figure here divided back by its count, giving a mean
            // amount. Example: current assets 1000 and 1200 with short-term liabilities 600 and
            // 800 give (2200 - 1400) / 2 = 400.
            if (workingCapitalCount != 0)
                summary.WorkingCapital = (workingCapitalAverageEndDateCurrentAssets - workingCapitalAverageEndDateShorttermLiabilitiesOtherThanProvisions) / workingCapitalCount;
            if (workingCapitalAverageEndDateCurrentAssets != null && workingCapitalAverageEndDateShorttermLiabilitiesOtherThanProvisions != null && workingCapitalCount != 0) summary.WorkingCapitalAverageCount++;
            // Averaged liabilities over closing equity.
            summary.Gearing = (decimal?)gearingAverageEndDateLongtermInterestBearingDebt / gearingAverageEndDateEquity;
            if (gearingAverageEndDateLongtermInterestBearingDebt != null && gearingAverageEndDateEquity != null) summary.GearingAverageCount++;
            // Revenue over reduced receivables gives a turnover, and 365 divided by it gives days,
            // truncated by the cast to long. Example: revenue 10000 and receivables 1250 give 8,
            // and 365 / 8 = 45.625 becomes 45.
            summary.DaysCreditDebtors = (long?)(365 / ((decimal?)daysCreditDebtorsEndDateRevenue / daysCreditDebtorsEndDateShorttermReceivables));
            if (daysCreditDebtorsEndDateRevenue != null && daysCreditDebtorsEndDateShorttermReceivables != null) summary.DaysCreditDebtorsAverageCount++;
            // ReportsPrYear is the full input length, including reports that supplied no figures.
            summary.ReportsPrYear = reportList.Count;
            summary.ReportsPrYearAverageCount++;
            // Operating profit plus other finance income over the mean of opening and closing
            // assets. The asset mean is computed in whole numbers before the decimal division.
            // Example: 150 + 50 over (900 + 1100) / 2 = 1000 gives 0.2.
            summary.ReturnOnOperatingActAssets = (decimal?)(returnOnOperatingActAssetsOperatingProfit + returnOnOperatingActAssetsOtherFinanceIncome) /
                ((returnOnOperatingActAssetsStartDateAssets + returnOnOperatingActAssetsEndDateAssets) / numberOfBalances);
            if (returnOnOperatingActAssetsOperatingProfit != null && returnOnOperatingActAssetsOtherFinanceIncome != null &&
                returnOnOperatingActAssetsStartDateAssets != null && returnOnOperatingActAssetsEndDateAssets != null) summary.ReturnOnOperatingActAssetsAverageCount++;
            // Operating profit from ordinary operating activities over revenue.
            summary.OperatingMarginOperatingAkt = (decimal?)avgOp / avgRevenue;
            if (avgOp != null && avgRevenue != null) summary.OperatingMarginOperatingAktAverageCount++;
            // Net result over the mean of the opening and closing equity sums, which were built
            // with the fallbacks in the loop.
            summary.ReturnOnEquityProfitLoss = (decimal?)avgResult / ((decimal?)(avgPrimoEquity + avgUltimoEquity) / numberOfBalances);
            if (avgResult != null && avgPrimoEquity != null && avgUltimoEquity != null) summary.ReturnOnEquityProfitLossAverageCount++;
            // GrossProfit over revenue.
            summary.EbitdaMargin = (decimal?)ebitdaMarginAverageEndDateGrossProfit / ebitdaMarginAverageEndDateRevenue;
            if (ebitdaMarginAverageEndDateGrossProfit != null && ebitdaMarginAverageEndDateRevenue != null) summary.EbitdaMarginAverageCount++;
            // Yield over contributed capital, then Yield over closing equity for the real yield.
            summary.DividendYield = (decimal?)dividendYieldAverageEndDateYield / dividendYieldAverageEndDateContributedCapital;
            if (dividendYieldAverageEndDateYield != null && dividendYieldAverageEndDateContributedCapital != null) summary.DividendYieldAverageCount++;
            summary.RealDividendYield = (decimal?)realDividendYieldAverageEndDateYield / realDividendYieldAverageEndDateEquity;
            if (realDividendYieldAverageEndDateYield != null && realDividendYieldAverageEndDateEquity != null) summary.RealDividendYieldAverageCount++;
            // GrossProfitLoss over revenue.
            summary.GrossProfitMargin = (decimal?)grossProfitMarginAverageEndDateGrossProfit / grossProfitMarginAverageEndDateRevenue;
            if (grossProfitMarginAverageEndDateGrossProfit != null && grossProfitMarginAverageEndDateRevenue != null) summary.GrossProfitMarginAverageCount++;

            // Interest coverage earnings are financing income plus operating profit, using
            // whichever sums exist; if they add to 0 the earnings become null.
            if (interestCoverageRatioAverageEndDateFinancingIncome != null) interestCoverageRatioAverageEndDateEarnings = interestCoverageRatioAverageEndDateFinancingIncome;
            if (interestCoverageRatioAverageEndDateProfitLossFromOrdinaryOperatingActivities != null)
                if (interestCoverageRatioAverageEndDateEarnings != null)
                    interestCoverageRatioAverageEndDateEarnings += interestCoverageRatioAverageEndDateProfitLossFromOrdinaryOperatingActivities;
                else interestCoverageRatioAverageEndDateEarnings = interestCoverageRatioAverageEndDateProfitLossFromOrdinaryOperatingActivities;
            if (interestCoverageRatioAverageEndDateEarnings == 0) interestCoverageRatioAverageEndDateEarnings = null;
            // Earnings over financing costs, each summed over its own set of reports.
            summary.InterestCoverageRatio = (decimal?)interestCoverageRatioAverageEndDateEarnings / interestCoverageRatioAverageEndDateFinancingCosts;
            if (interestCoverageRatioAverageEndDateEarnings != null && interestCoverageRatioAverageEndDateFinancingCosts != null) summary.InterestCoverageRatioAverageCount++;
            // Property, plant and equipment over assets minus closing short-term liabilities; the
            // subtraction is null if either side was cleared above.
            summary.FinancingRate1 = (decimal?)financingRate1AverageEndDatePropertyPlantAndEquipment /
                      (financingRate1AverageEndDateAssets - financingRate1AverageEndDateShorttermLiabilitiesOtherThanProvisions);
            if (financingRate1AverageEndDatePropertyPlantAndEquipment != null && financingRate1AverageEndDateAssets != null &&
                financingRate1AverageEndDateShorttermLiabilitiesOtherThanProvisions != null) summary.FinancingRate1AverageCount++;
            // Current assets over closing short-term liabilities.
            summary.FinancingRate2 = (decimal?)financingRate2AverageEndDateCurrentAssets / financingRate2AverageEndDateShorttermLiabilitiesOtherThanProvisions;
            if (financingRate2AverageEndDateCurrentAssets != null && financingRate2AverageEndDateShorttermLiabilitiesOtherThanProvisions != null) summary.FinancingRate2AverageCount++;
            // Cash over closing short-term liabilities, the same pairing as liquidity ratio 1.
            summary.LiquidityRatio3 = (decimal?)liquidityRatio3AverageEndDateCashAndCashEquivalents / liquidityRatio3AverageEndDateUltimoShorttermLiabilitiesOtherThanProvisions;
            if (liquidityRatio3AverageEndDateCashAndCashEquivalents != null && liquidityRatio3AverageEndDateUltimoShorttermLiabilitiesOtherThanProvisions != null) summary.LiquidityRatio3AverageCount++;
            // Revenue over the whole-number mean of opening and closing assets.
            summary.AssetTurnoverAarsRatio = (decimal?)assetTurnoverAarsRatioOneEndDateRevenue /
                ((assetTurnoverAarsRatioOneStartDateAssets + assetTurnoverAarsRatioOneEndDateAssets) / numberOfBalances);
            if (assetTurnoverAarsRatioOneEndDateRevenue != null && assetTurnoverAarsRatioOneStartDateAssets != null &&
                assetTurnoverAarsRatioOneEndDateAssets != null) summary.AssetTurnoverAarsRatioAverageCount++;

            // Net interest-bearing debt starts from whichever component sum exists, then subtracts
            // investments and cash. Example: bank debt 500, mortgage 300 and cash 200 give 600;
            // with only cash 200 present the result is -200. The value is a sum over reports, not
            // divided by any count.
            if (longtermDebtToBanks != null) netInterestBearingDebt = longtermDebtToBanks;
            if (longtermDebtToOtherCreditInstitutions != null)
                if (netInterestBearingDebt != null)
                    netInterestBearingDebt +=
                        longtermDebtToOtherCreditInstitutions;
                else netInterestBearingDebt = longtermDebtToOtherCreditInstitutions;
            if (longtermMortgageDebt != null)
                if (netInterestBearingDebt != null)
                    netInterestBearingDebt +=
                        longtermMortgageDebt;
                else netInterestBearingDebt = longtermMortgageDebt;
            if (longtermInvestmentsAndReceivables != null)
                if (netInterestBearingDebt != null)
                    netInterestBearingDebt -=
                        longtermInvestmentsAndReceivables;
                else netInterestBearingDebt = -longtermInvestmentsAndReceivables;
            if (cashAndCashEquivalents != null)
                if (netInterestBearingDebt != null)
                    netInterestBearingDebt -=
                        cashAndCashEquivalents;
                else netInterestBearingDebt = -cashAndCashEquivalents;
            // Stored before the cancelling check below, so the summary keeps this value even if
            // that check clears the local.
            summary.NetInterestBearingDebt = netInterestBearingDebt;
            if (netInterestBearingDebt != null) summary.NetInterestBearingDebtAverageCount++;

            // If closing equity plus net interest-bearing debt is 0, both are cleared so
            // ReturnOnInvestment2 is null. Because this runs before CompagnyGearing and
            // DebtFactor, clearing the local here also makes those two ratios null.
            if (returnOnInvestment2Equity + netInterestBearingDebt == 0)
            {
                returnOnInvestment2Equity = null;
                netInterestBearingDebt = null;
            }
            // Operating profit over closing equity plus net interest-bearing debt.
            summary.ReturnOnInvestment2 = (decimal?)returnOnInvestment2OperatingProfit / (returnOnInvestment2Equity + netInterestBearingDebt);
            if (returnOnInvestment2OperatingProfit != null && returnOnInvestment2Equity != null && netInterestBearingDebt != null) summary.ReturnOnInvestment2AverageCount++;
            // Closing short-term liabilities as a share of total liabilities other than
            // provisions.
            summary.ShorttermLiabilities = (decimal?)shorttermLiabilitiesUltimoShorttermLiabilitiesOtherThanProvisions / shorttermLiabilitiesLiabilitiesOtherThanProvisions;
            if (shorttermLiabilitiesUltimoShorttermLiabilitiesOtherThanProvisions != null && shorttermLiabilitiesLiabilitiesOtherThanProvisions != null) summary.ShorttermLiabilitiesAverageCount++;
            // Current assets over closing short-term liabilities, numerically the same as
            // financing rate 2.
            summary.LiquidityRatio1Aars = (decimal?)liquidityRatio1AarsEndDateCurrentAssets / liquidityRatio1AarsEndDateShorttermLiabilitiesOtherThanProvisions;
            if (liquidityRatio1AarsEndDateCurrentAssets != null && liquidityRatio1AarsEndDateShorttermLiabilitiesOtherThanProvisions != null) summary.LiquidityRatio1AarsAverageCount++;

            // Quick assets are current assets minus the inventory total. With no current assets
            // the inventory total is negated, e.g. inventories of 500 alone give -500.
            if (liquidityRatio2AarsEndDateCurrentAssets != null) liquidityRatio2AarsEndDateQuickAssets = liquidityRatio2AarsEndDateCurrentAssets;
            if (inventoriesAverageEndDateTotal != null)
                if (liquidityRatio2AarsEndDateQuickAssets != null)
                    liquidityRatio2AarsEndDateQuickAssets -= inventoriesAverageEndDateTotal;
                else liquidityRatio2AarsEndDateQuickAssets = -inventoriesAverageEndDateTotal;
            // Quick assets over short-term liabilities; the two sides may come from different
            // report sets, since both were summed independently.
            summary.LiquidityRatio2Aars = (decimal?)liquidityRatio2AarsEndDateQuickAssets / liquidityRatio2AarsEndDateShorttermLiabilitiesOtherThanProvisions;
            if (liquidityRatio2AarsEndDateQuickAssets != null && liquidityRatio2AarsEndDateShorttermLiabilitiesOtherThanProvisions != null) summary.LiquidityRatio2AarsAverageCount++;
            // Turnover of trade receivables against their whole-number opening-closing mean, then
            // daysInYear over that turnover. Example: revenue 3600 with receivables 200 and 400
            // gives 3600 / 300 = 12, and 360 / 12 = 30 days.
            summary.DaysCreditDebtorsAars = daysInYear / ((decimal?)daysCreditDebtorsAarsEndDateRevenue /
                ((daysCreditDebtorsAarsStartDateShorttermTradeReceivables + daysCreditDebtorsAarsEndDateShorttermTradeReceivables) / numberOfBalances));
            if (daysCreditDebtorsAarsEndDateRevenue != null && daysCreditDebtorsAarsStartDateShorttermTradeReceivables != null &&
                daysCreditDebtorsAarsEndDateShorttermTradeReceivables != null) summary.DaysCreditDebtorsAarsAverageCount++;
            // Cash over revenue, both summed over reports that hold both.
            summary.CashRevenue = (decimal?)avgOmsaetningKassebeholdning2 / avgOmsaetningKassebeholdning;
            if (avgOmsaetningKassebeholdning2 != null && avgOmsaetningKassebeholdning != null) summary.CashRevenueAverageCount++;

            // Net working capital is current assets minus cash, short-term investments and
            // short-term liabilities, plus short-term tax payables, each term taken only if its
            // sum exists. Example: 1000 - 100 - 50 - 400 + 30 gives 480. Like net interest-bearing
            // debt, it is a sum over reports, not a mean.
            if (netWorkindCapitalAverageEndDateCurrentAssets != null) netWorkindCapital = netWorkindCapitalAverageEndDateCurrentAssets;
            if (netWorkindCapitalAverageEndDateCashAndCashEquivalents != null)
                if (netWorkindCapital != null)
                    netWorkindCapital -= netWorkindCapitalAverageEndDateCashAndCashEquivalents;
                else netWorkindCapital = -netWorkindCapitalAverageEndDateCashAndCashEquivalents;
            if (netWorkindCapitalAverageEndDateShorttermInvestments != null)
                if (netWorkindCapital != null)
                    netWorkindCapital -= netWorkindCapitalAverageEndDateShorttermInvestments;
                else netWorkindCapital = -netWorkindCapitalAverageEndDateShorttermInvestments;
            if (netWorkindCapitalAverageEndDateShorttermLiabilitiesOtherThanProvisions != null)
                if (netWorkindCapital != null)
                    netWorkindCapital -= netWorkindCapitalAverageEndDateShorttermLiabilitiesOtherThanProvisions;
                else netWorkindCapital = -netWorkindCapitalAverageEndDateShorttermLiabilitiesOtherThanProvisions;
            if (netWorkindCapitalAverageEndDateShorttermTaxPayables != null)
                if (netWorkindCapital != null)
                    netWorkindCapital += netWorkindCapitalAverageEndDateShorttermTaxPayables;
                else netWorkindCapital = netWorkindCapitalAverageEndDateShorttermTaxPayables;
            summary.NetWorkindCapital = netWorkindCapital;
            if (netWorkindCapital != null) summary.NetWorkindCapitalAverageCount++;
            // Closing equity over contributed capital.
            summary.InnerValue = (decimal?)avgEquity / avgContri;
            if (avgEquity != null && avgContri != null) summary.InnerValueAverageCount++;
            // Both this ratio and DebtFactor divide net interest-bearing debt, possibly cleared by
            // the return on investment 2 check, by the summed GrossProfit.
            summary.CompagnyGearing = (decimal?)netInterestBearingDebt / avgGrossProfit3;
            if (netInterestBearingDebt != null && avgGrossProfit3 != null) summary.CompagnyGearingAverageCount++;
            summary.DebtFactor = (decimal?)netInterestBearingDebt / avgGrossProfit4;
            if (netInterestBearingDebt != null && avgGrossProfit4 != null) summary.DebtFactorAverageCount++;
            // Stores the summed employee numbers as they are.
            summary.NumberOfEmployees = avgEmployeesMedARS;
            if (avgEmployeesMedARS != null) summary.NumberOfEmployeesAverageCount++;
            // Employee benefits expense over revenue.
            summary.EmployeeBenefitsExOfRevenue = (decimal?)avgEmployeeCost / avgRevenue5;
            if (avgEmployeeCost != null && avgRevenue5 != null) summary.EmployeeBenefitsExOfRevenueAverageCount++;
            // Revenue sum over employee sum; the zero check above keeps a zero employee sum out of
            // the division.
            summary.RevenuePerEmployee = (decimal?)avgOmsaetningMedAnsatte / avgAntalAnsatte;
            if (avgOmsaetningMedAnsatte != null && avgAntalAnsatte != null) summary.RevenuePerEmployeeAverageCount++;
            // Total liabilities other than provisions over closing equity.
            summary.FinancialGearing = (decimal?)avgFremmedkapital / avgEgenkapital;
            if (avgFremmedkapital != null && avgEgenkapital != null) summary.FinancialGearingAverageCount++;
            // Divides the inventory total by the summed reported assets.
            summary.CurrentAssetsOfAssets = (decimal?)inventoriesAverageEndDateTotal / avgTotalAssets;
            if (inventoriesAverageEndDateTotal != null && avgTotalAssets != null) summary.CurrentAssetsOfAssetsAverageCount++;

            // Long-term financing capital is closing equity plus long-term liabilities minus
            // non-current assets, taken from whichever sums exist; e.g. 800 + 400 - 900 gives 300.
            if (avgUltimoEquity3 != null) longtermAssetFinancingCapital = avgUltimoEquity3;
            if (avgRenteBaerendeGaeld != null)
                if (longtermAssetFinancingCapital != null)
                    longtermAssetFinancingCapital += avgRenteBaerendeGaeld;
                else longtermAssetFinancingCapital = avgRenteBaerendeGaeld;
            if (avgNoncurrentAssets != null)
                if (longtermAssetFinancingCapital != null)
                    longtermAssetFinancingCapital -= avgNoncurrentAssets;
                else longtermAssetFinancingCapital = -avgNoncurrentAssets;
            // Divides that capital by the inventory total; the count rises only when both are
            // present.
            summary.LongtermAssetFinancing = (decimal?)longtermAssetFinancingCapital / inventoriesAverageEndDateTotal;
            if (longtermAssetFinancingCapital != null && inventoriesAverageEndDateTotal != null) summary.LongtermAssetFinancingAverageCount++;

            // Copies the contributor counts onto the summary, casting the long and decimal
            // counters to int.
            summary.FinancingCostsCount = (int)financingCostsCount;
            summary.YieldCount = (int)yieldCount;
            summary.EquityCount = (int)equityCount;
            summary.PrimoEquityCount = (int)primoEquityCount;
            summary.ProvisionsCount = (int)provisionsCount;
            summary.LongtermLiabilitiesOtherThanProvisionsCount = (int)longtermLiabilitiesOtherThanProvisionsCount;
            summary.ShorttermLiabilitiesOtherThanProvisionsCount = (int)shorttermLiabilitiesOtherThanProvisionsCount;
            summary.RevenueCount = (int)revenueCount;
            summary.GrossProfitLossCount = (int)grossProfitLossCount;
            summary.ProfitLossFromOrdinaryOperatingActivitiesCount = (int)profitLossFromOrdinaryOperatingActivitiesCount;
            summary.ProfitLossFromOrdinaryActivitiesBeforeTaxCount = (int)profitLossFromOrdinaryActivitiesBeforeTaxCount;
            summary.ProfitLossCount = (int)profitLossCount;
            summary.IntangibleAssetsCount = (int)intangibleAssetsCount;
            summary.PropertyPlantAndEquipmentCount = (int)propertyPlantAndEquipmentCount;
            summary.LongtermInvestmentsAndReceivablesCount = (int)longtermInvestmentsAndReceivablesCount;
            summary.NoncurrentAssetsCount = (int)noncurrentAssetsCount;
            summary.InventoriesCount = (int)inventoriesCount;
            summary.ShorttermReceivablesCount = (int)shorttermReceivablesCount;
            summary.ShorttermInvestmentsCount = (int)shorttermInvestmentsCount;
            summary.CashAndCashEquivalentsCount = (int)cashAndCashEquivalentsCount;
            summary.CurrentAssetsCount = (int)currentAssetsCount;
            summary.AssetsCount = (int)assetsCount;
            // Ratio counters are copied as counts of contributing reports, separate from the
            // AverageCount flags set above.
            summary.ReturnOnAssetsCount = (int)returnOnAssetsAverageCount;
            summary.ReturnOnAssetsOperatingActCount = (int)returnOnOperatingActAssetsCount;
            summary.AssetTurnoverRatioCount = (int)assetTurnoverRatioOneAverageCount;
            summary.NetDebtCount = (int)netDebtAverageCount;
            summary.SolidityRatioCount = (int)solidityRatioAverageCount;
            summary.OperatingMarginCount = (int)operatingMarginAverageCount;
            summary.OperatingMarginOperatingActCount = (int)operatingMarginOperatingActCount;
            summary.ReturnOnEquityCount = (int)returnOnEquityAverageCount;
            summary.ReturnOnEquityProfitLossCount = (int)returnOnEquityProfitLossCount;
            summary.LiquidityRatio2Count = (int)liquidityRatio2AverageCount;
            summary.AssetTurnoverRatioAarsCount = (int)assetTurnoverAarsRatioOneAverageCount;
            summary.CurrentAssetsOfAssetsCount = (int)currentAssetsOfAssetsCount;
            summary.DebtInterestCount = (int)debtInterestAverageCount;
            summary.LiquidityRatio1Count = (int)liquidityRatio1AverageCount;
            summary.WorkingCapitalCount = (int)workingCapitalCount;
            summary.GearingCount = (int)gearingAverageCount;
            summary.ReturnOnInvestment2Count = (int)returnOnInvestment2Count;
            summary.DaysCreditDebtorsCount = (int)daysCreditDebtorsCount;
            summary.EbitdaMarginCount = (int)ebitdaMarginAverageCount;
            summary.DividendYieldCount = (int)dividendYieldAverageCount;
            summary.RealDividendYieldCount = (int)realDividendYieldAverageCount;
            summary.GrossProfitMarginCount = (int)grossProfitMarginAverageCount;
            summary.InterestCoverageRatioCount = (int)interestCoverageRatioAverageCount;
            summary.LongtermAssetFinancingCount = (int)longtermAssetFinancingCount;

            // Wraps the summary in a list for the caller.
            var summaryList = new List<DatahubSummaryDto>();
            // ReportsPrYear holds reportList.Count, which is at least one after the early return,
            // so the summary is added here.
            if (summary.ReportsPrYear != 0) summaryList.Add(summary);

            return summaryList;
        }
    }
}
