/*
 * Holds one summary of company financial data: identity fields, reported amounts as nullable long,
 * key ratios as nullable decimal, and public int counters that all start at zero. Most key figures
 * after ReportsPrYear come in three parts: a value with Min and Max companions. The class computes
 * nothing; it only stores values and counters that other code sets and reads. A null on a nullable
 * member means no value is present, which keeps it apart from a real zero.
 */
using System;

namespace CVRConnect
{
    /// <summary>
    /// Plain data holder with no constructor logic; every property is an auto-property, so whatever
    /// is assigned is stored without validation or rounding.
    /// </summary>
    public class DatahubSummaryDto
    {
        /// <summary>
        /// The reported amounts from here to Assets are Nullable&lt;long&gt;, so they hold whole
        /// numbers only and a fraction assigned through a cast is cut off; null marks an amount
        /// that is absent, which a plain long could not express.
        /// </summary>
        public  Nullable<long> Revenue { get; set; }
       
        public  Nullable<long> GrossProfitLoss { get; set; }
       
        public  Nullable<long> IncomeBeforeFairValueAdjustments { get; set; }

        public  Nullable<long> ProfitLossFromOrdinaryOperatingActivities { get; set; }

        public  Nullable<long> ProfitLossFromOrdinaryActivitiesBeforeTax { get; set; }

        public  Nullable<long> ProfitLoss { get; set; }

        public  Nullable<long> FinancingCosts { get; set; }

        public  Nullable<long> Yield { get; set; }

        public  Nullable<long> IntangibleAssets { get; set; }

        public  Nullable<long> PropertyPlantAndEquipment { get; set; }

        public  Nullable<long> LongtermInvestmentsAndReceivables { get; set; }

        public  Nullable<long> NoncurrentAssets { get; set; }

        public  Nullable<long> Inventories { get; set; }

        public  Nullable<long> ShorttermReceivables { get; set; }

        public  Nullable<long> ShorttermInvestments { get; set; }

        public  Nullable<long> CashAndCashEquivalents { get; set; }

        public  Nullable<long> CurrentAssets { get; set; }

        public  Nullable<long> Assets { get; set; }

        /// <summary>
        /// Return and interest figures switch to Nullable&lt;decimal&gt; so fractional values
        /// survive, e.g. 0.125 stays exact where a long would hold 0.
        /// </summary>
        public  Nullable<decimal> ReturnOnAssets { get; set; }

        public Nullable<decimal> ReturnOnEquity { get; set; }
        
        public  Nullable<decimal> DebtInterest { get; set; }

        public  Nullable<long> WorkingCapital { get; set; }

        public  Nullable<long> Equity { get; set; }

        public  Nullable<long> PrimoEquity { get; set; }
        
        public  Nullable<long> Provisions { get; set; }

        public  Nullable<long> LongtermLiabilitiesOtherThanProvisions { get; set; }

        public  Nullable<long> ShorttermLiabilitiesOtherThanProvisions { get; set; }

        public  Nullable<long> PrimoLongtermLiabilitiesOtherThanProvisions { get; set; }

        public  Nullable<long> PrimoShorttermLiabilitiesOtherThanProvisions { get; set; }

        /// <summary>
        /// Liquidity ratios are decimal; decimal keeps about 28 significant digits, so division
        /// results keep their fractional part instead of being truncated.
        /// </summary>
        public  Nullable<decimal> LiquidityRatio1 { get; set; }

        public  Nullable<decimal> LiquidityRatio2 { get; set; }

        /// <summary>
        /// NetDebt is an amount but typed decimal, unlike Equity, which is long; long converts to
        /// decimal implicitly, while the reverse needs an explicit cast that drops the fraction and
        /// throws OverflowException when the value is out of long's range.
        /// </summary>
        public  Nullable<decimal> NetDebt { get; set; }

        public  Nullable<decimal> Gearing { get; set; }

        public  Nullable<long> DaysCreditDebtors { get; set; }

        /// <summary>
        /// CompanyName and Status are reference types with no initializer, so they are null until
        /// set.
        /// </summary>
        public  string CompanyName { get; set; }

        public  string Status { get; set; }

        /// <summary>
        /// CVRNumber is a non-nullable int, so an unset number reads as 0 rather than null; int
        /// holds values up to 2,147,483,647.
        /// </summary>
        public  int CVRNumber { get; set; }

        /// <summary>
        /// Only IndustryCode, ZipCode, EndDate, Pdf and the NumberOfEmployees triple are virtual,
        /// so only these can be overridden in a derived class.
        /// </summary>
        public virtual string IndustryCode { get; set; }
       
        /// <summary>
        /// ZipCode is stored as a number, so leading zeros in a zip code are not kept: "0800" would
        /// be stored as 800.
        /// </summary>
        public virtual Nullable<int> ZipCode { get; set; }
        
        /// <summary>
        /// EndDate is not nullable, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        public virtual DateTime EndDate { get; set; }

        public virtual string Pdf { get; set; }

        public  Nullable<decimal> OperatingMargin { get; set; }

        public  Nullable<decimal> AssetTurnoverRatio { get; set; }

        /// <summary>
        /// ReportsPrYear is a nullable int, unlike the long and decimal figures around it.
        /// </summary>
        public  Nullable<int> ReportsPrYear { get; set; }

        /// <summary>
        /// From here most figures come as a Value/Min/Max group; nothing here ties the three
        /// together or requires Min to be at most Max, so each one is set separately.
        /// </summary>
        public Nullable<decimal> ReturnOnAssetsMin { get; set; }

        public Nullable<decimal> ReturnOnAssetsMax { get; set; }

        public Nullable<decimal> EbitdaMargin { get; set; }

        public Nullable<decimal> EbitdaMarginMin { get; set; }

        public Nullable<decimal> EbitdaMarginMax { get; set; }

        public Nullable<decimal> ReturnOnOperatingActAssets { get; set; }

        public Nullable<decimal> ReturnOnOperatingActAssetsMin { get; set; }

        public Nullable<decimal> ReturnOnOperatingActAssetsMax { get; set; }

        public Nullable<decimal> OperatingMarginOperatingAkt { get; set; }

        public Nullable<decimal> OperatingMarginOperatingAktMin { get; set; }

        public Nullable<decimal> OperatingMarginOperatingAktMax { get; set; }

        public Nullable<decimal> ReturnOnEquityProfitLoss { get; set; }

        public Nullable<decimal> ReturnOnEquityProfitLossMin { get; set; }

        public Nullable<decimal> ReturnOnEquityProfitLossMax { get; set; }

        public Nullable<decimal> DividendYield { get; set; }

        public Nullable<decimal> DividendYieldMin { get; set; }

        public Nullable<decimal> DividendYieldMax { get; set; }

        public Nullable<decimal> RealDividendYield { get; set; }

        public Nullable<decimal> RealDividendYieldMin { get; set; }

        public Nullable<decimal> RealDividendYieldMax { get; set; }

        public Nullable<decimal> GrossProfitMargin { get; set; }

        public Nullable<decimal> GrossProfitMarginMin { get; set; }

        public Nullable<decimal> GrossProfitMarginMax { get; set; }

        public Nullable<decimal> ReturnOnAssets2 { get; set; }

        public Nullable<decimal> ReturnOnAssets2Min { get; set; }

        public Nullable<decimal> ReturnOnAssets2Max { get; set; }

        public Nullable<decimal> NetInterestBearingDebt { get; set; }

        public Nullable<decimal> NetInterestBearingDebtMin { get; set; }

        public Nullable<decimal> NetInterestBearingDebtMax { get; set; }

        public Nullable<decimal> InterestCoverageRatio { get; set; }

        public Nullable<decimal> InterestCoverageRatioMin { get; set; }

        public Nullable<decimal> InterestCoverageRatioMax { get; set; }

        public Nullable<decimal> FinancingRate1 { get; set; }

        public Nullable<decimal> FinancingRate1Min { get; set; }

        public Nullable<decimal> FinancingRate1Max { get; set; }

        public Nullable<decimal> FinancingRate2 { get; set; }

        public Nullable<decimal> FinancingRate2Min { get; set; }

        public Nullable<decimal> FinancingRate2Max { get; set; }

        public Nullable<decimal> LiquidityRatio3 { get; set; }

        public Nullable<decimal> LiquidityRatio3Min { get; set; }

        public Nullable<decimal> LiquidityRatio3Max { get; set; }

        public Nullable<decimal> AssetTurnoverAarsRatio { get; set; }

        public Nullable<decimal> AssetTurnoverAarsRatioMin { get; set; }

        public Nullable<decimal> AssetTurnoverAarsRatioMax { get; set; }

        public Nullable<decimal> ReturnOnInvestment2 { get; set; }

        public Nullable<decimal> ReturnOnInvestment2Min { get; set; }

        public Nullable<decimal> ReturnOnInvestment2Max { get; set; }

        /// <summary>
        /// ShorttermLiabilities is decimal and separate from
        /// ShorttermLiabilitiesOtherThanProvisions, which is long; the two are independent
        /// properties.
        /// </summary>
        public Nullable<decimal> ShorttermLiabilities { get; set; }

        public Nullable<decimal> ShorttermLiabilitiesMin { get; set; }

        public Nullable<decimal> ShorttermLiabilitiesMax { get; set; }

        public Nullable<decimal> LiquidityRatio1Aars { get; set; }

        public Nullable<decimal> LiquidityRatio1AarsMin { get; set; }

        public Nullable<decimal> LiquidityRatio1AarsMax { get; set; }

        public Nullable<decimal> LiquidityRatio2Aars { get; set; }

        public Nullable<decimal> LiquidityRatio2AarsMin { get; set; }

        public Nullable<decimal> LiquidityRatio2AarsMax { get; set; }

        public Nullable<decimal> SolidityRatio { get; set; }

        public Nullable<decimal> SolidityRatioMin { get; set; }

        public Nullable<decimal> SolidityRatioMax { get; set; }

        public Nullable<decimal> DaysCreditDebtorsAars { get; set; }

        public Nullable<decimal> DaysCreditDebtorsAarsMin { get; set; }

        public Nullable<decimal> DaysCreditDebtorsAarsMax { get; set; }

        public Nullable<decimal> CashRevenue { get; set; }

        public Nullable<decimal> CashRevenueMin { get; set; }

        public Nullable<decimal> CashRevenueMax { get; set; }

        /// <summary>
        /// The NetWorkindCapital and CompagnyGearing groups are spelled this way in every member,
        /// including their AverageCount counters, so code that refers to them must use these exact
        /// names.
        /// </summary>
        public Nullable<decimal> NetWorkindCapital { get; set; }

        public Nullable<decimal> NetWorkindCapitalMin { get; set; }

        public Nullable<decimal> NetWorkindCapitalMax { get; set; }

        public Nullable<decimal> InnerValue { get; set; }

        public Nullable<decimal> InnerValueMin { get; set; }

        public Nullable<decimal> InnerValueMax { get; set; }

        public Nullable<decimal> CompagnyGearing { get; set; }

        public Nullable<decimal> CompagnyGearingMin { get; set; }

        public Nullable<decimal> CompagnyGearingMax { get; set; }

        public Nullable<decimal> DebtFactor { get; set; }

        public Nullable<decimal> DebtFactorMin { get; set; }

        public Nullable<decimal> DebtFactorMax { get; set; }

        public Nullable<decimal> EmployeeBenefitsExOfRevenue { get; set; }

        public Nullable<decimal> EmployeeBenefitsExOfRevenueMin { get; set; }

        public Nullable<decimal> EmployeeBenefitsExOfRevenueMax { get; set; }

        public Nullable<decimal> RevenuePerEmployee { get; set; }

        public Nullable<decimal> RevenuePerEmployeeMin { get; set; }

        public Nullable<decimal> RevenuePerEmployeeMax { get; set; }

        public Nullable<decimal> FinancialGearing { get; set; }

        public Nullable<decimal> FinancialGearingMin { get; set; }

        public Nullable<decimal> FinancialGearingMax { get; set; }

        public Nullable<decimal> CurrentAssetsOfAssets { get; set; }

        public Nullable<decimal> CurrentAssetsOfAssetsMin { get; set; }

        public Nullable<decimal> CurrentAssetsOfAssetsMax { get; set; }

        public Nullable<decimal> LongtermAssetFinancing { get; set; }

        public Nullable<decimal> LongtermAssetFinancingMin { get; set; }

        public Nullable<decimal> LongtermAssetFinancingMax { get; set; }

        /// <summary>
        /// NumberOfEmployees and its Min and Max are long and virtual, unlike the decimal groups
        /// before them.
        /// </summary>
        public virtual Nullable<long> NumberOfEmployees { get; set; }

        public virtual Nullable<long> NumberOfEmployeesMin { get; set; }

        public virtual Nullable<long> NumberOfEmployeesMax { get; set; }

        /// <summary>
        /// The counters from here on are public fields, not properties, so they can be passed by
        /// ref, e.g. Interlocked.Increment(ref dto.RevenueCount). Reflection through GetProperties
        /// does not list them, and System.Text.Json skips fields unless IncludeFields is set. The
        /// explicit = 0 matches int's default.
        /// </summary>
        public int FinancingCostsCount = 0;
        public int YieldCount = 0;
        public int EquityCount = 0;
        public int PrimoEquityCount = 0;
        public int ProvisionsCount = 0;
        public int LongtermLiabilitiesOtherThanProvisionsCount = 0;
        public int ShorttermLiabilitiesOtherThanProvisionsCount = 0;
        public int RevenueCount = 0;
        public int GrossProfitLossCount = 0;
        public int ProfitLossFromOrdinaryOperatingActivitiesCount = 0;
        public int ProfitLossFromOrdinaryActivitiesBeforeTaxCount = 0;
        public int ProfitLossCount = 0;
        public int IntangibleAssetsCount = 0;
        public int PropertyPlantAndEquipmentCount = 0;
        public int LongtermInvestmentsAndReceivablesCount = 0;
        public int NoncurrentAssetsCount = 0;
        public int InventoriesCount = 0;
        public int ShorttermReceivablesCount = 0;
        public int ShorttermInvestmentsCount = 0;
        public int CashAndCashEquivalentsCount = 0;
        public int CurrentAssetsCount = 0;
        public int AssetsCount = 0;
        public int ReturnOnAssetsCount = 0;
        /// <summary>
        /// Counter names do not always match their property names: ReturnOnAssetsOperatingActCount
        /// corresponds in wording to ReturnOnOperatingActAssets, and AssetTurnoverRatioAarsCount to
        /// AssetTurnoverAarsRatio. Code that pairs them by name has to spell each one out.
        /// </summary>
        public int ReturnOnAssetsOperatingActCount = 0;
        public int AssetTurnoverRatioCount = 0;
        public int NetDebtCount = 0;
        public int SolidityRatioCount = 0;
        public int OperatingMarginCount = 0;
        /// <summary>
        /// ReturnOnProfitLossCount and ReturnOnEquityProfitLossCount are two separate counters, and
        /// each keeps its own value.
        /// </summary>
        public int ReturnOnProfitLossCount = 0;
        public int ReturnOnEquityCount = 0;
        public int LiquidityRatio2Count = 0;
        public int AssetTurnoverRatioAarsCount = 0;
        public int DebtInterestCount = 0;
        public int LiquidityRatio1Count = 0;
        public int WorkingCapitalCount = 0;
        public int GearingCount = 0;
        public int ReturnOnInvestment2Count = 0;
        public int DaysCreditDebtorsCount = 0;
        public int EbitdaMarginCount = 0;
        public int OperatingMarginOperatingActCount = 0;
        public int ReturnOnEquityProfitLossCount = 0;
        public int DividendYieldCount = 0;
        public int RealDividendYieldCount = 0;
        public int GrossProfitMarginCount = 0;
        public int ReturnOnAssets2Count = 0;
        public int NetInterestBearingDebtCount = 0;
        public int InterestCoverageRatioCount = 0;
        public int FinancingRate1Count = 0;
        public int FinancingRate2Count = 0;
        public int LiquidityRatio3Count = 0;
        public int CurrentAssetsOfAssetsCount = 0;
        public int LongtermAssetFinancingCount = 0;

        /// <summary>
        /// The AverageCount counters cover a different set of figures from the Count group above:
        /// FinancingCosts has only a Count, InnerValue and DebtFactor have only an AverageCount,
        /// and ReportsPrYear and NumberOfEmployees appear only here.
        /// </summary>
        public int ReturnOnAssetsAverageCount = 0;
        public int AssetTurnoverRatioAverageCount = 0;
        public int NetDebtAverageCount = 0;
        public int SolidityRatioAverageCount = 0;
        public int OperatingMarginAverageCount = 0;
        public int ReturnOnEquityAverageCount = 0;
        public int LiquidityRatio2AverageCount = 0;
        public int DebtInterestAverageCount = 0;
        public int LiquidityRatio1AverageCount = 0;
        public int WorkingCapitalAverageCount = 0;
        public int GearingAverageCount = 0;
        public int DaysCreditDebtorsAverageCount = 0;
        public int ReportsPrYearAverageCount = 0;
        public int ReturnOnOperatingActAssetsAverageCount = 0;
        public int OperatingMarginOperatingAktAverageCount = 0;
        public int ReturnOnEquityProfitLossAverageCount = 0;
        public int EbitdaMarginAverageCount = 0;
        public int DividendYieldAverageCount = 0;
        public int RealDividendYieldAverageCount = 0;
        public int GrossProfitMarginAverageCount = 0;
        public int InterestCoverageRatioAverageCount = 0;
        public int FinancingRate1AverageCount = 0;
        public int FinancingRate2AverageCount = 0;
        public int LiquidityRatio3AverageCount = 0;
        public int AssetTurnoverAarsRatioAverageCount = 0;
        public int NetInterestBearingDebtAverageCount = 0;
        public int ReturnOnInvestment2AverageCount = 0;
        public int ShorttermLiabilitiesAverageCount = 0;
        public int LiquidityRatio1AarsAverageCount = 0;
        public int LiquidityRatio2AarsAverageCount = 0;
        public int DaysCreditDebtorsAarsAverageCount = 0;
        public int CashRevenueAverageCount = 0;
        public int NetWorkindCapitalAverageCount = 0;
        public int InnerValueAverageCount = 0;
        public int CompagnyGearingAverageCount = 0;
        public int DebtFactorAverageCount = 0;
        public int NumberOfEmployeesAverageCount = 0;
        public int EmployeeBenefitsExOfRevenueAverageCount = 0;
        public int RevenuePerEmployeeAverageCount = 0;
        public int FinancialGearingAverageCount = 0;
        public int CurrentAssetsOfAssetsAverageCount = 0;
        public int LongtermAssetFinancingAverageCount = 0;
        /// <summary>
        /// NumberOfCompagniesInScopeCount is the only counter not named after a figure; like the
        /// others it is a plain int, so in an unchecked context it wraps to a negative value after
        /// 2,147,483,647.
        /// </summary>
        public int NumberOfCompagniesInScopeCount = 0;
    }
}
