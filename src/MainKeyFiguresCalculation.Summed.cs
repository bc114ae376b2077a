/*
 * Combines a list of financial reports into one summary record. For each reported figure it adds
 * up the non-null values across the reports and counts how many reports supplied one. For each key
 * ratio it sums numerator and denominator only over reports that supply every input the ratio
 * needs, then divides the pooled totals once after the loop. A per-report liability average across
 * balance dates feeds the net-debt, debt-interest and gearing ratios. Several denominators that
 * sum to zero are turned into null before dividing, so those ratios come out null instead of
 * throwing. The summary is returned inside a list, which is empty when the input list is empty.
 */
using System;
using System.Collections.Generic;

namespace CVRConnect
{
    public partial class MainKeyFiguresCalculation
    {
        /// <summary>
        /// Returns a list holding one DatahubSummaryDto for a non-empty reportList and an empty
        /// list otherwise. A null reportList throws at the first Count access. Every ratio is a
        /// ratio of sums, not an average of per-report ratios. Example: reports with profit 10 on
        /// assets 100 and profit 30 on assets 100 give 40 / 200 = 0.2, whatever each report's own
        /// ratio was.
        /// </summary>
        public List<DatahubSummaryDto> CalcSummaryFiguresSummed(List<Report> reportList)
        {
            // Each report has two balance dates, opening (primo) and closing (ultimo). The
            // equity-based returns divide the summed opening plus closing equity by this value to
            // get an average equity.
            int numberOfBalances = 2;

            // This is the single result object. Plain sums go straight into its properties, while
            // the ratio inputs are kept in the locals below until the loop ends.
            DatahubSummaryDto figuresSummedData = new DatahubSummaryDto();
            // EndDate is taken from the first report in list order only. The list is not sorted
            // here, so the caller's order decides which period end is used. With an empty list
            // EndDate is not set by this method.
            if (reportList.Count > 0) figuresSummedData.EndDate = reportList[0].PeriodEnd;

            // Each per-figure counter records how many reports had a non-null value for that
            // figure. At the end it is copied to the matching ...Count property.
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

            // Each ratio has a counter of contributing reports plus nullable numerator and
            // denominator sums. The counters are declared decimal but are only compared with zero
            // and incremented. The sums start null and stay null when no report qualifies, which
            // makes the final ratio null.
            decimal returnOnAssetsCount = 0;
            long? returnOnAssetsAssets = null;
            long? returnOnAssetsProfitLoss = null;
            decimal returnOnOperatingActAssetsCount = 0;
            long? returnOnOperatingActAssetsAssets = null;
            long? returnOnOperatingActAssetsProfitLoss = null;
            decimal assetTurnoverRatioCount = 0;
            long? asset1 = null;
            long? revenue1 = null;
            decimal netDebtCount = 0;
            long? asset2 = null;
            long? debt1 = null;
            decimal solidityRatioCount = 0;
            long? asset3 = null;
            long? equity1 = null;
            decimal operatingMarginCount = 0;
            long? revenue2 = null;
            long? profitLoss1 = null;
            decimal operatingMarginOperatingActCount = 0;
            long? revenue3 = null;
            long? profitLoss2 = null;
            decimal returnOnEquityCount = 0;
            long? primoEquity = null; //Egenkapital primo
            long? ultimoEquity = null; //Egenkapital ultimo
            long? profitLoss3 = null;
            decimal returnOnEquityProfitLossCount = 0;
            long? primoEquity1 = null;
            long? ultimoEquity1 = null;
            long? profitLoss4 = null;
            decimal liquidityRatio2Count = 0;
            long? investmentsAndReceivables = null;
            long? debtShortterm = null;
            decimal debtInterestCount = 0;
            long? debt2 = null;
            long? financingCosts = null;
            decimal liquidityRatio1Count = 0;
            long? cashAndSortCash = null;
            long? debtShortterm1 = null;

            // Working capital is a difference, not a ratio, so its counter and result are longs
            // rather than decimals.
            long workingCapitalCount = 0;
            long? currentAssets1 = null;
            long? debt3 = null;

            decimal gearingCount = 0;
            long? debt4 = null;
            long? ultimoEquity2 = null;

            // Days of credit for debtors. Its result is truncated to a whole number of days at the
            // end.
            long daysCreditDebtorsCount = 0;
            long? receivablesExVat = null;
            long? revenue4 = null;

            decimal EbitdaMarginCount = 0;
            long? ResultBefAfskrivRent = null;
            long? revenue5 = null;

            decimal dividendYieldCount = 0;
            long? dividendYield = null;
            long? contributedCapital = null;

            decimal realDividendYieldCount = 0;
            long? dividendYield1 = null;
            long? ultimoEquity3 = null;

            decimal grossProfitMarginCount = 0;
            long? grossProfitLoss = null;
            long? revenue6 = null;

            decimal interestCoverageRatioCount = 0;
            long? financingIncome = null;
            long? revenue7 = null;
            long? financingCosts2 = null;

            // The loop body has two parts. First each figure is summed into figuresSummedData.
            // Then the report's liability average is built and the paired numerator and
            // denominator sums for each ratio are updated.
            foreach (var item in reportList)
            {
                if (item.FinancingCosts != null)
                {
                    // The value is added first, and on the first report with a non-null value the
                    // sum is overwritten with that report's value. So whatever the property held
                    // before is discarded, including a null that would otherwise keep the lifted
                    // sum null for good. Example: values 5, null, 7 give 5 after the first report
                    // and 12 after the third, with financingCostsCount 2. The same
                    // add-then-overwrite pattern repeats for every figure below.
                    figuresSummedData.FinancingCosts = figuresSummedData.FinancingCosts + item.FinancingCosts;
                    if (financingCostsCount == 0)
                    {
                        figuresSummedData.FinancingCosts = item.FinancingCosts;
                    }
                    financingCostsCount++;
                }
                if (item.Yield != null)
                {
                    figuresSummedData.Yield = figuresSummedData.Yield + item.Yield;
                    if (yieldCount == 0)
                    {
                        figuresSummedData.Yield = item.Yield;
                    }
                    yieldCount++;
                }
                if (item.UltimoEquity != null)
                {
                    // The summary's Equity holds summed closing (ultimo) equity. Opening equity is
                    // summed separately into PrimoEquity just below.
                    figuresSummedData.Equity = figuresSummedData.Equity + item.UltimoEquity;
                    if (equityCount == 0)
                    {
                        figuresSummedData.Equity = item.UltimoEquity;
                    }
                    equityCount++;
                }
                if (item.PrimoEquity != null)
                {
                    figuresSummedData.PrimoEquity = figuresSummedData.PrimoEquity + item.PrimoEquity;
                    if (primoEquityCount == 0)
                    {
                        figuresSummedData.PrimoEquity = item.PrimoEquity;
                    }
                    primoEquityCount++;
                }
                if (item.Provisions != null)
                {
                    figuresSummedData.Provisions = figuresSummedData.Provisions + item.Provisions;
                    if (provisionsCount == 0)
                    {
                        figuresSummedData.Provisions = item.Provisions;
                    }
                    provisionsCount++;
                }
                if (item.UltimoLongtermLiabilitiesOtherThanProvisions != null)
                {
                    // The summary's long-term and short-term liability properties take the closing
                    // (ultimo) values. The opening values are summed into their own Primo
                    // properties further down.
                    figuresSummedData.LongtermLiabilitiesOtherThanProvisions = figuresSummedData.LongtermLiabilitiesOtherThanProvisions + item.UltimoLongtermLiabilitiesOtherThanProvisions;
                    if (longtermLiabilitiesOtherThanProvisionsCount == 0)
                    {
                        figuresSummedData.LongtermLiabilitiesOtherThanProvisions = item.UltimoLongtermLiabilitiesOtherThanProvisions;
                    }
                    longtermLiabilitiesOtherThanProvisionsCount++;
                }
                if (item.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    figuresSummedData.ShorttermLiabilitiesOtherThanProvisions = figuresSummedData.ShorttermLiabilitiesOtherThanProvisions + item.UltimoShorttermLiabilitiesOtherThanProvisions;
                    if (shorttermLiabilitiesOtherThanProvisionsCount == 0)
                    {
                        figuresSummedData.ShorttermLiabilitiesOtherThanProvisions = item.UltimoShorttermLiabilitiesOtherThanProvisions;
                    }
                    shorttermLiabilitiesOtherThanProvisionsCount++;
                }
                if (item.PrimoLongtermLiabilitiesOtherThanProvisions != null)
                {
                    figuresSummedData.PrimoLongtermLiabilitiesOtherThanProvisions = figuresSummedData.PrimoLongtermLiabilitiesOtherThanProvisions + item.PrimoLongtermLiabilitiesOtherThanProvisions;
                    if (primoLongtermLiabilitiesOtherThanProvisionsCount == 0)
                    {
                        figuresSummedData.PrimoLongtermLiabilitiesOtherThanProvisions = item.PrimoLongtermLiabilitiesOtherThanProvisions;
                    }
                    primoLongtermLiabilitiesOtherThanProvisionsCount++;
                }
                if (item.PrimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    figuresSummedData.PrimoShorttermLiabilitiesOtherThanProvisions = figuresSummedData.PrimoShorttermLiabilitiesOtherThanProvisions + item.PrimoShorttermLiabilitiesOtherThanProvisions;
                    if (primoShorttermLiabilitiesOtherThanProvisionsCount == 0)
                    {
                        figuresSummedData.PrimoShorttermLiabilitiesOtherThanProvisions = item.PrimoShorttermLiabilitiesOtherThanProvisions;
                    }
                    primoShorttermLiabilitiesOtherThanProvisionsCount++;
                }
                if (item.GrossProfitLoss != null)
                {
                    figuresSummedData.GrossProfitLoss = figuresSummedData.GrossProfitLoss + item.GrossProfitLoss;
                    if (grossProfitLossCount == 0)
                    {
                        figuresSummedData.GrossProfitLoss = item.GrossProfitLoss;
                    }
                    grossProfitLossCount++;
                }
                if (item.ProfitLossFromOrdinaryOperatingActivities != null)
                {
                    figuresSummedData.ProfitLossFromOrdinaryOperatingActivities = figuresSummedData.ProfitLossFromOrdinaryOperatingActivities + item.ProfitLossFromOrdinaryOperatingActivities;
                    if (profitLossFromOrdinaryOperatingActivitiesCount == 0)
                    {
                        figuresSummedData.ProfitLossFromOrdinaryOperatingActivities = item.ProfitLossFromOrdinaryOperatingActivities;
                    }
                    profitLossFromOrdinaryOperatingActivitiesCount++;
                }
                if (item.ProfitLossFromOrdinaryActivitiesBeforeTax != null)
                {
                    figuresSummedData.ProfitLossFromOrdinaryActivitiesBeforeTax = figuresSummedData.ProfitLossFromOrdinaryActivitiesBeforeTax + item.ProfitLossFromOrdinaryActivitiesBeforeTax;
                    if (profitLossFromOrdinaryActivitiesBeforeTaxCount == 0)
                    {
                        figuresSummedData.ProfitLossFromOrdinaryActivitiesBeforeTax = item.ProfitLossFromOrdinaryActivitiesBeforeTax;
                    }
                    profitLossFromOrdinaryActivitiesBeforeTaxCount++;
                }
                if (item.ProfitLoss != null)
                {
                    figuresSummedData.ProfitLoss = figuresSummedData.ProfitLoss + item.ProfitLoss;
                    if (profitLossCount == 0)
                    {
                        figuresSummedData.ProfitLoss = item.ProfitLoss;
                    }
                    profitLossCount++;
                }
                if (item.IntangibleAssets != null)
                {
                    figuresSummedData.IntangibleAssets = figuresSummedData.IntangibleAssets + item.IntangibleAssets;
                    if (intangibleAssetsCount == 0)
                    {
                        figuresSummedData.IntangibleAssets = item.IntangibleAssets;
                    }
                    intangibleAssetsCount++;
                }
                if (item.PropertyPlantAndEquipment != null)
                {
                    figuresSummedData.PropertyPlantAndEquipment = figuresSummedData.PropertyPlantAndEquipment + item.PropertyPlantAndEquipment;
                    if (propertyPlantAndEquipmentCount == 0)
                    {
                        figuresSummedData.PropertyPlantAndEquipment = item.PropertyPlantAndEquipment;
                    }
                    propertyPlantAndEquipmentCount++;
                }
                if (item.LongtermInvestmentsAndReceivables != null)
                {
                    figuresSummedData.LongtermInvestmentsAndReceivables = figuresSummedData.LongtermInvestmentsAndReceivables + item.LongtermInvestmentsAndReceivables;
                    if (longtermInvestmentsAndReceivablesCount == 0)
                    {
                        figuresSummedData.LongtermInvestmentsAndReceivables = item.LongtermInvestmentsAndReceivables;
                    }
                    longtermInvestmentsAndReceivablesCount++;
                }
                if (item.NoncurrentAssets != null)
                {
                    figuresSummedData.NoncurrentAssets = figuresSummedData.NoncurrentAssets + item.NoncurrentAssets;
                    if (noncurrentAssetsCount == 0)
                    {
                        figuresSummedData.NoncurrentAssets = item.NoncurrentAssets;
                    }
                    noncurrentAssetsCount++;
                }
                if (item.Inventories != null)
                {
                    figuresSummedData.Inventories = figuresSummedData.Inventories + item.Inventories;
                    if (inventoriesCount == 0)
                    {
                        figuresSummedData.Inventories = item.Inventories;
                    }
                    inventoriesCount++;
                }
                if (item.ShorttermReceivables != null)
                {
                    figuresSummedData.ShorttermReceivables = figuresSummedData.ShorttermReceivables + item.ShorttermReceivables;
                    if (shorttermReceivablesCount == 0)
                    {
                        figuresSummedData.ShorttermReceivables = item.ShorttermReceivables;
                    }
                    shorttermReceivablesCount++;
                }
                if (item.ShorttermInvestments != null)
                {
                    figuresSummedData.ShorttermInvestments = figuresSummedData.ShorttermInvestments + item.ShorttermInvestments;
                    if (shorttermInvestmentsCount == 0)
                    {
                        figuresSummedData.ShorttermInvestments = item.ShorttermInvestments;
                    }
                    shorttermInvestmentsCount++;
                }
                if (item.CashAndCashEquivalents != null)
                {
                    figuresSummedData.CashAndCashEquivalents = figuresSummedData.CashAndCashEquivalents + item.CashAndCashEquivalents;
                    if (cashAndCashEquivalentsCount == 0)
                    {
                        figuresSummedData.CashAndCashEquivalents = item.CashAndCashEquivalents;
                    }
                    cashAndCashEquivalentsCount++;
                }
                if (item.CurrentAssets != null)
                {
                    figuresSummedData.CurrentAssets = figuresSummedData.CurrentAssets + item.CurrentAssets;
                    if (currentAssetsCount == 0)
                    {
                        figuresSummedData.CurrentAssets = item.CurrentAssets;
                    }
                    currentAssetsCount++;
                }
                if (item.Assets != null)
                {
                    // A reported Assets total is always preferred over one built from its parts.
                    figuresSummedData.Assets = figuresSummedData.Assets + item.Assets;
                    if (assetsCount == 0)
                    {
                        figuresSummedData.Assets = item.Assets;
                    }
                    assetsCount++;
                }
                else if (item.NoncurrentAssets != null && item.CurrentAssets != null)
                {
                    // When Assets is missing but both NoncurrentAssets and CurrentAssets are
                    // present, their sum is used and the report counts in assetsCount. Example:
                    // noncurrent 300 and current 200 add 500. A report missing Assets and either
                    // part adds nothing. The ratio blocks below test item.Assets itself, so a
                    // report taking this branch joins the total but no asset-based ratio.
                    figuresSummedData.Assets = figuresSummedData.Assets + (item.NoncurrentAssets + item.CurrentAssets);
                    if (assetsCount == 0)
                    {
                        figuresSummedData.Assets = (item.NoncurrentAssets + item.CurrentAssets);
                    }
                    assetsCount++;
                }
                if (item.Revenue != null)
                {
                    figuresSummedData.Revenue = figuresSummedData.Revenue + item.Revenue;
                    if (revenueCount == 0)
                    {
                        figuresSummedData.Revenue = item.Revenue;
                    }
                    revenueCount++;
                }

                //*******************************************************************
                //Nøgletal
                //*******************************************************************
                long? averageLiabilities = 0;
                // averageLiabilities starts at 0 for each report and never becomes null, because
                // only non-null values are added to it. balanceDatesCount counts balance dates
                // that carry any liability figure, not the number of figures, so it ends as 0, 1
                // or 2.
                long balanceDatesCount = 0;
                if (item.PrimoLongtermLiabilitiesOtherThanProvisions != null)
                {
                    averageLiabilities = averageLiabilities + item.PrimoLongtermLiabilitiesOtherThanProvisions;
                    balanceDatesCount++;
                }
                if (item.UltimoLongtermLiabilitiesOtherThanProvisions != null)
                {
                    averageLiabilities = averageLiabilities + item.UltimoLongtermLiabilitiesOtherThanProvisions;
                    balanceDatesCount++;
                }
                if (item.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    averageLiabilities = averageLiabilities + item.UltimoShorttermLiabilitiesOtherThanProvisions;
                    // A short-term value adds a new date only when the long-term value for the
                    // same date is missing. A date with both parts therefore adds two amounts but
                    // only one date.
                    if (item.UltimoLongtermLiabilitiesOtherThanProvisions == null) balanceDatesCount++;
                }
                if (item.PrimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    averageLiabilities = averageLiabilities + item.PrimoShorttermLiabilitiesOtherThanProvisions;
                    if (item.PrimoLongtermLiabilitiesOtherThanProvisions == null) balanceDatesCount++;
                }
                if (averageLiabilities != 0 && balanceDatesCount != 0)
                {
                    // This is integer division, so it truncates. Example: opening long-term 100
                    // and short-term 50, closing long-term 200 and short-term 51, give 401 over 2
                    // dates = 200. With no liability figures the value stays 0. The debt-interest
                    // and gearing blocks treat that 0 as absent, but the net-debt block still adds
                    // it.
                    averageLiabilities = averageLiabilities / balanceDatesCount;
                }

                //Udnyttelsesgrad
                //Resultat før skat / Balancesum
                if (item.Assets != null)
                {
                    // Every ratio inside this block needs the report's own Assets. Within each
                    // ratio the numerator and denominator are summed only from reports that have
                    // both inputs, so the two sums always cover the same reports.
                    if (item.ProfitLossFromOrdinaryActivitiesBeforeTax != null)
                    {
                        // This is the same add-then-overwrite pattern. The null starting sums are
                        // replaced by the first qualifying report's values, since null plus a
                        // value stays null.
                        returnOnAssetsAssets = returnOnAssetsAssets + item.Assets;
                        returnOnAssetsProfitLoss = returnOnAssetsProfitLoss + item.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        if (returnOnAssetsCount == 0)
                        {
                            returnOnAssetsAssets = item.Assets;
                            returnOnAssetsProfitLoss = item.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        }
                        returnOnAssetsCount++;
                    }
                    //Resultat for ordinær drift / Balancesum
                    if (item.ProfitLossFromOrdinaryOperatingActivities != null)
                    {
                        // Return on assets from ordinary operating activities: operating profit
                        // summed over total assets of the same reports.
                        returnOnOperatingActAssetsAssets = returnOnOperatingActAssetsAssets + item.Assets;
                        returnOnOperatingActAssetsProfitLoss = returnOnOperatingActAssetsProfitLoss + item.ProfitLossFromOrdinaryOperatingActivities;
                        if (returnOnOperatingActAssetsCount == 0)
                        {
                            returnOnOperatingActAssetsAssets = item.Assets;
                            returnOnOperatingActAssetsProfitLoss = item.ProfitLossFromOrdinaryOperatingActivities;
                        }
                        returnOnOperatingActAssetsCount++;
                    }
                    //Omsaetningsgrad
                    //Udnyttelsesgrad
                    //Omsættelig kapital = omsaetning / Balance = (Anlæg + Omsaetning)

                    //Omsaetning / Assets
                    if (item.Revenue != null)
                    {
                        // Asset turnover: revenue over total assets, from reports that have both.
                        asset1 = asset1 + item.Assets;
                        revenue1 = revenue1 + item.Revenue;
                        if (assetTurnoverRatioCount == 0)
                        {
                            asset1 = item.Assets;
                            revenue1 = item.Revenue;
                        }
                        assetTurnoverRatioCount++;
                    }


                    // Netto Gæld vs Balancesum. Netto gæld er lån - (Likvider + værdipapirer)
                    asset2 = asset2 + item.Assets;
                    // Net debt runs for every report with Assets, with no check on liabilities. A
                    // report without liability figures therefore adds its assets and a debt of 0.
                    // The debt side is this report's averageLiabilities from above, so the result
                    // is average liabilities over total assets.
                    debt1 = debt1 + averageLiabilities;
                    if (netDebtCount == 0)
                    {
                        asset2 = item.Assets;
                        debt1 = averageLiabilities;
                    }
                    netDebtCount++;

                    // Udviklingen i Soliditetsgraden. Den udtrykker, hvor stor en del af virksomhedens assets,
                    // der er finansieret af egenkapitalen fra soliditetsgrad
                    if (item.UltimoEquity != null)
                    {
                        // Solidity: closing equity over total assets, from reports that have both.
                        // Example: equity 400 on assets 1000 gives 0.4.
                        asset3 = asset3 + item.Assets;
                        equity1 = equity1 + item.UltimoEquity;
                        if (solidityRatioCount == 0)
                        {
                            asset3 = item.Assets;
                            equity1 = item.UltimoEquity;
                        }
                        solidityRatioCount++;
                    }
                }

                //OperatingMargin
                if (item.Revenue != null && item.ProfitLossFromOrdinaryActivitiesBeforeTax != null)
                {
                    // Operating margin here is pre-tax profit over revenue, from reports that have
                    // both.
                    revenue2 = revenue2 + item.Revenue;
                    profitLoss1 = profitLoss1 + item.ProfitLossFromOrdinaryActivitiesBeforeTax;
                    if (operatingMarginCount == 0)
                    {
                        revenue2 = item.Revenue;
                        profitLoss1 = item.ProfitLossFromOrdinaryActivitiesBeforeTax;
                    }
                    operatingMarginCount++;
                }

                // OperatingMarginOperatingActCount
                if (item.Revenue != null && item.ProfitLossFromOrdinaryOperatingActivities != null)
                {
                    // Operating-activities profit over revenue, from reports that have both.
                    revenue3 = revenue3 + item.Revenue;
                    profitLoss2 = profitLoss2 + item.ProfitLossFromOrdinaryOperatingActivities;
                    if (operatingMarginOperatingActCount == 0)
                    {
                        revenue3 = item.Revenue;
                        profitLoss2 = item.ProfitLossFromOrdinaryOperatingActivities;
                    }
                    operatingMarginOperatingActCount++;
                }


                //Egenkapitalforræntning
                //Resultat / Balancesum
                if (item.ProfitLossFromOrdinaryActivitiesBeforeTax != null && item.PrimoEquity != null && item.UltimoEquity != null)
                {
                    // Needs pre-tax profit plus both opening and closing equity, so all three sums
                    // cover the same reports. The denominator later averages the two equity sums.
                    // Example: profit 100, opening 900 and closing 1100 give 100 / (2000 / 2) =
                    // 0.1.
                    primoEquity = primoEquity + item.PrimoEquity;
                    ultimoEquity = ultimoEquity + item.UltimoEquity;
                    profitLoss3 = profitLoss3 + item.ProfitLossFromOrdinaryActivitiesBeforeTax;
                    if (returnOnEquityCount == 0)
                    {
                        primoEquity = item.PrimoEquity;
                        ultimoEquity = item.UltimoEquity;
                        profitLoss3 = item.ProfitLossFromOrdinaryActivitiesBeforeTax;
                    }
                    returnOnEquityCount++;
                }
                //Ordinært Resultat / Balancesum
                if (item.ProfitLoss != null && item.PrimoEquity != null && item.UltimoEquity != null)
                {
                    // Same as above, but with the profit for the year (ProfitLoss) as the
                    // numerator.
                    primoEquity1 = primoEquity1 + item.PrimoEquity;
                    ultimoEquity1 = ultimoEquity1 + item.UltimoEquity;
                    profitLoss4 = profitLoss4 + item.ProfitLoss;
                    if (returnOnEquityProfitLossCount == 0)
                    {
                        primoEquity1 = item.PrimoEquity;
                        ultimoEquity1 = item.UltimoEquity;
                        profitLoss4 = item.ProfitLoss;
                    }
                    returnOnEquityProfitLossCount++;
                }

                //Likviditetsgrad2 = omsaetningsaktiver/Passiver = (Likvider + Kortfristetgæld)
                if (item.LongtermInvestmentsAndReceivables != null)
                {
                    if (item.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        // Liquidity ratio 2, as computed here, is
                        // LongtermInvestmentsAndReceivables over closing short-term liabilities,
                        // from reports that have both.
                        investmentsAndReceivables = investmentsAndReceivables + item.LongtermInvestmentsAndReceivables;
                        debtShortterm = debtShortterm + item.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (liquidityRatio2Count == 0)
                        {
                            investmentsAndReceivables = item.LongtermInvestmentsAndReceivables;
                            debtShortterm = item.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                        liquidityRatio2Count++;
                    }
                }

                //Gælds stræng
                if (averageLiabilities != 0)
                {
                    // Debt interest uses only reports whose liability average is non-zero and that
                    // report financing costs. The result is financing costs over average
                    // liabilities. Example: costs 20 on average liabilities 400 give 0.05.
                    if (item.FinancingCosts != null)
                    {
                        debt2 = debt2 + averageLiabilities;
                        financingCosts = financingCosts + item.FinancingCosts;
                        if (debtInterestCount == 0)
                        {
                            debt2 = averageLiabilities;
                            financingCosts = item.FinancingCosts;
                        }
                        debtInterestCount++;
                    }
                }
                //Likviditetsgrad1 = Likvider/kortfristgæld = (Likvider + Kortfristetgæld)
                if (item.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    if (item.CashAndCashEquivalents != null)
                    {
                        // Liquidity ratio 1: cash and cash equivalents over closing short-term
                        // liabilities, from reports that have both.
                        cashAndSortCash = cashAndSortCash + item.CashAndCashEquivalents;
                        debtShortterm1 = debtShortterm1 + item.UltimoShorttermLiabilitiesOtherThanProvisions;

                        if (liquidityRatio1Count == 0)
                        {
                            cashAndSortCash = item.CashAndCashEquivalents;
                            debtShortterm1 = item.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                        liquidityRatio1Count++;
                    }

                    // WorkingCapital = CurrentAssets - ShortTermLiabilics
                    if (item.CurrentAssets != null)
                    {
                        // Working capital sums current assets and closing short-term liabilities
                        // from reports that have both. The two sums are subtracted after the loop.
                        currentAssets1 = currentAssets1 + item.CurrentAssets;
                        debt3 = debt3 + item.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (workingCapitalCount == 0)
                        {
                            currentAssets1 = item.CurrentAssets;
                            debt3 = item.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                        workingCapitalCount++;
                    }
                }

                //Gearing = Gæld / Equity
                if (averageLiabilities != 0 && item.UltimoEquity != null)
                {
                    // Gearing: average liabilities over closing equity, using only reports with
                    // non-zero liabilities and a closing equity.
                    debt4 = debt4 + averageLiabilities;
                    ultimoEquity2 = ultimoEquity2 + item.UltimoEquity;
                    if (gearingCount == 0)
                    {
                        debt4 = averageLiabilities;
                        ultimoEquity2 = item.UltimoEquity;
                    }
                    gearingCount++;
                }

                // Receivables are divided by 1.25 and Convert.ToInt64 turns the quotient into a
                // whole number by rounding rather than truncating. Example: 1250 gives 1000. A
                // missing receivables value reaches Convert as null and comes out as 0, so the
                // next check skips the report.
                long? shorttermReceivablesExVat = Convert.ToInt64(item.ShorttermReceivables / 1.25);


                if (shorttermReceivablesExVat != 0 && item.Revenue != null)
                {
                    // Revenue over receivables is integer division, so a quotient below 1 in
                    // absolute size gives 0 and the report is skipped. Example: revenue 900 on
                    // receivables 1000 gives 0 and is left out, while 5000 on 1000 gives 5 and is
                    // summed.
                    if (Convert.ToInt64(item.Revenue / shorttermReceivablesExVat) != 0)
                    {
                        revenue4 = revenue4 + item.Revenue;
                        receivablesExVat = receivablesExVat + shorttermReceivablesExVat;
                        if (daysCreditDebtorsCount == 0)
                        {
                            revenue4 = item.Revenue;
                            receivablesExVat = shorttermReceivablesExVat;
                        }
                        daysCreditDebtorsCount++;
                    }
                }

                //EBITDA
                if (item.Revenue != null && item.ProfitLossFromOrdinaryOperatingActivities != null)
                {
                    // Uses the same pair of inputs and the same qualifying reports as the
                    // operating-activities margin above, so its sums end up equal to revenue3 and
                    // profitLoss2.
                    revenue5 = revenue5 + item.Revenue;
                    ResultBefAfskrivRent = ResultBefAfskrivRent + item.ProfitLossFromOrdinaryOperatingActivities;
                    if (EbitdaMarginCount == 0)
                    {
                        revenue5 = item.Revenue;
                        ResultBefAfskrivRent = item.ProfitLossFromOrdinaryOperatingActivities;
                    }
                    EbitdaMarginCount++;
                }

                //DividendYield = dividend / Equity 
                // ContributedCapital
                if (item.Yield != null && item.ContributedCapital != null)
                {
                    // Dividend yield: Yield over contributed capital, from reports that have both.
                    dividendYield = dividendYield + item.Yield;
                    contributedCapital = contributedCapital + item.ContributedCapital;
                    if (dividendYieldCount == 0)
                    {
                        dividendYield = item.Yield;
                        contributedCapital = item.ContributedCapital;
                    }
                    dividendYieldCount++;
                }
                //RealDividendYield = dividend / Equity 
                if (item.Yield != null && item.UltimoEquity != null)
                {
                    // Real dividend yield: Yield over closing equity, from reports that have both.
                    ultimoEquity3 = ultimoEquity3 + item.UltimoEquity;
                    dividendYield1 = dividendYield1 + item.Yield;
                    if (realDividendYieldCount == 0)
                    {
                        ultimoEquity3 = item.UltimoEquity;
                        dividendYield1 = item.Yield;
                    }
                    realDividendYieldCount++;
                }
                //GrossProfitMargin = GrossProfitLoss / revenue
                if (item.Revenue != null && item.GrossProfitLoss != null)
                {
                    // Gross profit margin: gross profit over revenue, from reports that have both.
                    revenue6 = revenue6 + item.Revenue;
                    grossProfitLoss = grossProfitLoss + item.GrossProfitLoss;
                    if (grossProfitMarginCount == 0)
                    {
                        revenue6 = item.Revenue;
                        grossProfitLoss = item.GrossProfitLoss;
                    }
                    grossProfitMarginCount++;
                }

                //InterestCoverageRatio 
                if (item.Revenue != null && item.FinancingIncome != null && item.FinancingCosts != null)
                {
                    // Interest coverage takes reports with revenue, financing income and financing
                    // costs all present. The ratio is (revenue + financing income) / financing
                    // costs. Example: revenue 1000, income 50 and costs 105 give 10.
                    revenue7 = revenue7 + item.Revenue;
                    financingIncome = financingIncome + item.FinancingIncome;
                    financingCosts2 = financingCosts2 + item.FinancingCosts;
                    if (interestCoverageRatioCount == 0)
                    {
                        financingIncome = item.FinancingIncome;
                        financingCosts2 = item.FinancingCosts;
                        revenue7 = item.Revenue;
                    }
                    interestCoverageRatioCount++;
                }
            }
            // Each sum nulled here is a denominator below. Setting it to null makes the lifted
            // decimal? division return null instead of throwing DivideByZeroException. A zero here
            // comes from values that cancel or are all zero, because a sum with no data is already
            // null.
            if (returnOnAssetsAssets == 0) returnOnAssetsAssets = null;
            if (returnOnOperatingActAssetsAssets == 0) returnOnOperatingActAssetsAssets = null;
            if (asset1 == 0) asset1 = null;
            if (asset2 == 0) asset2 = null;
            if (asset3 == 0) asset3 = null;
            if (revenue2 == 0) revenue2 = null;
            if (revenue3 == 0) revenue3 = null;
            // The two equity sums are cleared together because the denominator is their sum.
            // Example: opening 500 and closing -500 add to 0, so both become null and the return
            // on equity is null.
            if (primoEquity + ultimoEquity == 0)
            {
                primoEquity = null;
                ultimoEquity = null;
            }
            if (primoEquity1 + ultimoEquity1 == 0)
            {
                primoEquity1 = null;
                ultimoEquity1 = null;
            }
            if (debtShortterm == 0) debtShortterm = null;
            if (debtShortterm1 == 0) debtShortterm1 = null;
            if (ultimoEquity2 == 0) ultimoEquity2 = null;
            if (revenue5 == 0) revenue5 = null;
            if (contributedCapital == 0) contributedCapital = null;
            if (ultimoEquity3 == 0) ultimoEquity3 = null;
            if (revenue6 == 0) revenue6 = null;
            if (financingCosts2 == 0) financingCosts2 = null;

            // Casting the numerator to decimal? makes each division decimal instead of truncating
            // long division. A null on either side gives null.
            figuresSummedData.ReturnOnAssets = (decimal?)returnOnAssetsProfitLoss / returnOnAssetsAssets;
            figuresSummedData.ReturnOnOperatingActAssets = (decimal?)returnOnOperatingActAssetsProfitLoss / returnOnOperatingActAssetsAssets;
            figuresSummedData.AssetTurnoverRatio = (decimal?)revenue1 / asset1;
            figuresSummedData.NetDebt = (decimal?)debt1 / asset2;
            figuresSummedData.SolidityRatio = (decimal?)equity1 / asset3;
            figuresSummedData.OperatingMargin = (decimal?)profitLoss1 / revenue2;
            figuresSummedData.OperatingMarginOperatingAkt = (decimal?)profitLoss2 / revenue3;
            // Average equity is (opening + closing) / numberOfBalances. The division is decimal,
            // so an odd sum keeps its half: 1001 / 2 = 500.5.
            figuresSummedData.ReturnOnEquity = (decimal?)profitLoss3 / ((decimal?)(primoEquity + ultimoEquity) / numberOfBalances);
            figuresSummedData.ReturnOnEquityProfitLoss = (decimal?)profitLoss4 / ((decimal?)(primoEquity1 + ultimoEquity1) / numberOfBalances);
            figuresSummedData.LiquidityRatio2 = (decimal?)investmentsAndReceivables / debtShortterm;
            figuresSummedData.DebtInterest = (decimal?)financingCosts / debt2;
            figuresSummedData.LiquidityRatio1 = (decimal?)cashAndSortCash / debtShortterm1;
            // Lifted subtraction, null when no report had both current assets and closing
            // short-term liabilities.
            figuresSummedData.WorkingCapital = currentAssets1 - debt3;
            figuresSummedData.Gearing = (decimal?)debt4 / ultimoEquity2;
            // 365 is divided by the revenue-to-receivables turnover, and the long? cast then
            // truncates the result to whole days. Example: revenue 5000 on receivables 1000 gives
            // turnover 5 and 73 days. The result is null when no report qualified.
            figuresSummedData.DaysCreditDebtors = (long?)(365 / ((decimal?)revenue4 / receivablesExVat));
            // ReportsPrYear is the number of reports passed in, including reports that contributed
            // nothing to any figure.
            figuresSummedData.ReportsPrYear = reportList.Count;
            figuresSummedData.EbitdaMargin = (decimal?)ResultBefAfskrivRent / revenue5;
            figuresSummedData.DividendYield = (decimal?)dividendYield / contributedCapital;
            figuresSummedData.RealDividendYield = (decimal?)dividendYield1 / ultimoEquity3;
            figuresSummedData.GrossProfitMargin = (decimal?)grossProfitLoss / revenue6;
            // The numerator adds summed revenue and financing income before the decimal division
            // by summed financing costs.
            figuresSummedData.InterestCoverageRatio = (decimal?)(revenue7 + financingIncome) / financingCosts2;

            // Each counter rises at most once per report, so it never exceeds reportList.Count,
            // itself an int. These narrowing casts therefore cannot overflow.
            figuresSummedData.FinancingCostsCount = (int)financingCostsCount;
            figuresSummedData.YieldCount = (int)yieldCount;
            figuresSummedData.EquityCount = (int)equityCount;
            figuresSummedData.PrimoEquityCount = (int)primoEquityCount;
            figuresSummedData.ProvisionsCount = (int)provisionsCount;
            figuresSummedData.LongtermLiabilitiesOtherThanProvisionsCount = (int)longtermLiabilitiesOtherThanProvisionsCount;
            figuresSummedData.ShorttermLiabilitiesOtherThanProvisionsCount = (int)shorttermLiabilitiesOtherThanProvisionsCount;

            figuresSummedData.RevenueCount = (int)revenueCount;
            figuresSummedData.GrossProfitLossCount = (int)grossProfitLossCount;
            figuresSummedData.ProfitLossFromOrdinaryOperatingActivitiesCount = (int)profitLossFromOrdinaryOperatingActivitiesCount;
            figuresSummedData.ProfitLossFromOrdinaryActivitiesBeforeTaxCount = (int)profitLossFromOrdinaryActivitiesBeforeTaxCount;
            figuresSummedData.ProfitLossCount = (int)profitLossCount;

            figuresSummedData.IntangibleAssetsCount = (int)intangibleAssetsCount;
            figuresSummedData.PropertyPlantAndEquipmentCount = (int)propertyPlantAndEquipmentCount;
            figuresSummedData.LongtermInvestmentsAndReceivablesCount = (int)longtermInvestmentsAndReceivablesCount;
            figuresSummedData.NoncurrentAssetsCount = (int)noncurrentAssetsCount;
            figuresSummedData.InventoriesCount = (int)inventoriesCount;
            figuresSummedData.ShorttermReceivablesCount = (int)shorttermReceivablesCount;
            figuresSummedData.ShorttermInvestmentsCount = (int)shorttermInvestmentsCount;

            figuresSummedData.CashAndCashEquivalentsCount = (int)cashAndCashEquivalentsCount;
            figuresSummedData.CurrentAssetsCount = (int)currentAssetsCount;
            // AssetsCount includes reports whose total was derived from noncurrent plus current
            // assets.
            figuresSummedData.AssetsCount = (int)assetsCount;
            // A ratio count shows how many reports fed that ratio. It can be lower than the count
            // for either input alone, because a report must carry every input to be counted.
            figuresSummedData.ReturnOnAssetsCount = (int)returnOnAssetsCount;
            figuresSummedData.ReturnOnAssetsOperatingActCount = (int)returnOnOperatingActAssetsCount;
            figuresSummedData.AssetTurnoverRatioCount = (int)assetTurnoverRatioCount;
            figuresSummedData.NetDebtCount = (int)netDebtCount;
            figuresSummedData.SolidityRatioCount = (int)solidityRatioCount;
            figuresSummedData.OperatingMarginCount = (int)operatingMarginCount;
            figuresSummedData.OperatingMarginOperatingActCount = (int)operatingMarginOperatingActCount;
            figuresSummedData.ReturnOnEquityCount = (int)returnOnEquityCount;
            figuresSummedData.ReturnOnEquityProfitLossCount = (int)returnOnEquityProfitLossCount;
            figuresSummedData.LiquidityRatio2Count = (int)liquidityRatio2Count;
            figuresSummedData.DebtInterestCount = (int)debtInterestCount;
            figuresSummedData.LiquidityRatio1Count = (int)liquidityRatio1Count;
            figuresSummedData.WorkingCapitalCount = (int)workingCapitalCount;
            figuresSummedData.GearingCount = (int)gearingCount;
            figuresSummedData.DaysCreditDebtorsCount = (int)daysCreditDebtorsCount;
            figuresSummedData.EbitdaMarginCount = (int)EbitdaMarginCount;
            figuresSummedData.DividendYieldCount = (int)dividendYieldCount;
            figuresSummedData.RealDividendYieldCount = (int)realDividendYieldCount;
            figuresSummedData.GrossProfitMarginCount = (int)grossProfitMarginCount;
            figuresSummedData.InterestCoverageRatioCount = (int)interestCoverageRatioCount;

            List<DatahubSummaryDto> summaryDtoList = new List<DatahubSummaryDto>();
            // Only ReportsPrYear is checked. An empty input yields an empty list, while any
            // non-empty input yields one entry even if every figure and ratio in it is null.
            if (figuresSummedData.ReportsPrYear != 0)
            {
                summaryDtoList.Add(figuresSummedData);
            }
            return summaryDtoList;
        }
    }
}
