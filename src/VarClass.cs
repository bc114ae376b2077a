/*
 * Defines a plain data holder for one company's financial report: identifying keys, the reporting
 * period, timestamps, a set of nullable monetary and count figures, and auditor details. Report
 * has no logic of its own. Every member is a public virtual auto-property, so a subclass can
 * override any of them, and outside code sets and reads all values. VarClass is declared alongside
 * it with no members.
 */
using System;

namespace CVRConnect
{
   /// <summary>
   /// Has no fields, properties or methods, and nothing in this file refers to it.
   /// </summary>
   class VarClass
    {
    }


    /// <summary>
    /// Nothing here checks that figures agree with each other. A total such as Assets is stored
    /// apart from its parts, so NoncurrentAssets 300, CurrentAssets 200 and Assets 450 are all
    /// accepted as given.
    /// </summary>
    public class Report
    {
        /// <summary>
        /// Sets nothing, so a new Report starts with language defaults: Id and XbrlFileId are
        /// Guid.Empty, every DateTime is DateTime.MinValue, strings are null and every nullable
        /// figure is null.
        /// </summary>
        public Report()
        {
        }

        public virtual Guid Id { get; set; }

        /// <summary>
        /// Nullable, so a report can exist before it is linked to a company; null means no company
        /// id is set.
        /// </summary>
        public virtual int? CompanyId { get; set; }

        /// <summary>
        /// PeriodStart and PeriodEnd are set separately, and nothing ensures the start comes before
        /// the end.
        /// </summary>
        public virtual DateTime PeriodStart { get; set; }

        public virtual DateTime PeriodEnd { get; set; }

        /// <summary>
        /// LastUpdated and LastChangedInDB are separate timestamps, and only the caller sets either
        /// of them.
        /// </summary>
        public virtual DateTime LastUpdated { get; set; }

        public virtual string TaxonomyId { get; set; }

        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue rather than null, and callers
        /// must test for that value to tell it apart.
        /// </summary>
        public virtual DateTime TreatedByTelneTorPr { get; set; }

        public virtual Guid XbrlFileId { get; set; }

        public virtual string XbrlPdfPath { get; set; }

        public virtual DateTime LastChangedInDB { get; set; }





        #region RegnskabsTal


        /// <summary>
        /// Figures in this region are nullable longs, so null marks an absent figure while 0 is a
        /// reported zero; Revenue null and Revenue 0 are different states.
        /// </summary>
        public virtual long? Revenue { get; set; }

        public virtual long? CostOfSales { get; set; }

        public virtual long? ChangeInInventoriesOfFinishedGoodsWorkInProgressAndGoodsForResale { get; set; }

        public virtual long? WorkPerformedByEntityAndCapitalised { get; set; }

        public virtual long? PropertyCost { get; set; }

        public virtual long? RawMaterialsAndConsumablesUsed { get; set; }

        /// <summary>
        /// GrossResult, GrossProfitLoss and the later GrossProfit are three separate properties
        /// with no link between them, so setting one leaves the others unchanged.
        /// </summary>
        public virtual long? GrossResult { get; set; }

        public virtual long? GrossProfitLoss { get; set; }

        public virtual long? WagesAndSalaries { get; set; }

        public virtual long? PostemploymentBenefitExpense { get; set; }

        public virtual long? SocialSecurityContributions { get; set; }

        public virtual long? EmployeeExpensesTransferredToAssets { get; set; }

        public virtual long? OtherEmployeeExpense { get; set; }

        public virtual long? EmployeeBenefitsExpense { get; set; }

        public virtual long? GainsLossesFromCurrentValueAdjustmentsOfInvestmentProperty { get; set; }

        public virtual long? GainsLossesFromCurrentValueAdjustmentsOfOtherInvestmentAssets { get; set; }

        public virtual long? GainsLossesFromCurrentValueAdjustmentsOfInvestmentAssets { get; set; }

        public virtual long? GainsLossesFromCurrentValueAdjustmentsOfBiologicalAssets { get; set; }

        public virtual long? GainsLossesFromCurrentValueAdjustmentsOfDebtLiabilitiesConcerningInvestmentProperty { get; set; }

        public virtual long? GainsLossesFromCurrentValueAdjustmentsOfDebtLiabilitiesConcerningOtherInvestmentAssets { get; set; }

        public virtual long? GainsLossesFromCurrentValueAdjustmentsOfDebtLiabilities { get; set; }

        public virtual long? ProfitLossFromOrdinaryOperatingActivities { get; set; }

        public virtual long? ProfitLossFromOrdinaryActivitiesBeforeTax { get; set; }

        public virtual long? ProfitLoss { get; set; }

        // Balance ----------------------------

        public virtual long? Assets { get; set; }

        public virtual long? IntangibleAssets { get; set; }

        public virtual long? PropertyPlantAndEquipment { get; set; }

        public virtual long? LongtermInvestmentsAndReceivables { get; set; }

        public virtual long? NoncurrentAssets { get; set; }

        public virtual long? Inventories { get; set; }

        public virtual long? ShorttermReceivables { get; set; }

        public virtual long? ShorttermInvestmentsInGroupEnterprises { get; set; }

        public virtual long? ShorttermInvestmentsInAssociates { get; set; }

        public virtual long? InvestmentsInJointVentures { get; set; }

        public virtual long? OtherShorttermInvestments { get; set; }

        public virtual long? ShorttermInvestments { get; set; }

        public virtual long? CashAndCashEquivalents { get; set; }

        public virtual long? CurrentAssets { get; set; }

        public virtual long? Provisions { get; set; }

        public virtual long? GrossProfit { get; set; }

        public virtual long? OperatingProfitOrLoss { get; set; }

        public virtual long? FairValueAdjustments { get; set; }

        /// <summary>
        /// Held as a string next to the numeric figures; no code here parses it or applies it to
        /// any of the long values.
        /// </summary>
        public virtual string Decimals { get; set; }

        public virtual long? Yield { get; set; }

        /// <summary>
        /// The Primo and Ultimo properties are stored as separate pairs, and nothing here relates a
        /// Primo value to its Ultimo counterpart.
        /// </summary>
        public virtual long? PrimoEquity { get; set; }

        public virtual long? UltimoEquity { get; set; }

        public virtual long? PrimoLongtermLiabilitiesOtherThanProvisions { get; set; }

        public virtual long? UltimoShorttermLiabilitiesOtherThanProvisions { get; set; }

        public virtual long? PrimoShorttermLiabilitiesOtherThanProvisions { get; set; }

        public virtual long? UltimoLongtermLiabilitiesOtherThanProvisions { get; set; }

        public virtual long? CashFlowsFromUsedInOperatingActivities { get; set; }

        public virtual long? CashFlowsFromUsedInInvestingActivities { get; set; }

        public virtual long? CashFlowsFromUsedInFinancingActivities { get; set; }

        /// <summary>
        /// A count rather than an amount, but it is stored as a nullable long like the monetary
        /// figures.
        /// </summary>
        public virtual long? AverageNumberOfEmployees { get; set; }

        public virtual long? ContributedCapital { get; set; }

        public virtual long? FinancingCosts { get; set; }

        public virtual long? FinancingIncome { get; set; }

        /// <summary>
        /// These three strings are set separately; setting one does not clear or fill the others.
        /// </summary>
        public virtual string TypeOfModifiedOpinionOnAuditedFinancialStatements { get; set; }

        public virtual string TypeOfModifiedOpinionOnAuditedFinancialStatementsExtendedReview { get; set; }

        public virtual string TypeOfModifiedOpinionOnAuditedFinancialStatementsReview { get; set; }

        public virtual long? AssetsPrimo { get; set; }

        public virtual long? OtherFinanceIncome { get; set; }

        public virtual long? OtherFinanceExpenses { get; set; }

        public virtual long? WorkInProgress { get; set; }

        public virtual long? ContractWorkInProgress { get; set; }

        public virtual long? ManufacturedGoodsAndGoodsForResale { get; set; }

        public virtual long? OtherExternalExpenses { get; set; }

        public virtual long? LiabilitiesOtherThanProvisions { get; set; }

        public virtual long? ShorttermTradeReceivables { get; set; }

        public virtual long? PrimoShorttermTradeReceivables { get; set; }

        public virtual long? RawMaterialsAndConsumables { get; set; }

        public virtual long? TaxExpenseOnOrdinaryActivities { get; set; }

        public virtual long? ShorttermTaxPayables { get; set; }

        public virtual long? ShorttermTaxReceivables { get; set; }

        public virtual long? ShorttermDebtToBanks { get; set; }

        public virtual long? LongtermDebtToBanks { get; set; }

        public virtual long? DebtToBanks { get; set; }

        public virtual long? MortgageDebt { get; set; }

        public virtual long? LongtermMortgageDebt { get; set; }

        public virtual long? ShorttermMortgageDebt { get; set; }

        public virtual long? DebtToOtherCreditInstitutions { get; set; }

        public virtual long? LongtermDebtToOtherCreditInstitutions { get; set; }

        public virtual long? ShorttermDebtToOtherCreditInstitutions { get; set; }

        public virtual long? ShorttermPartOfLongtermLiabilitiesOtherThanProvisions { get; set; }



        #endregion

        #region revision

        /// <summary>
        /// Auditor details are plain strings with no format checks. AuditorCVR is a string rather
        /// than a number, so any leading zeros are kept as given.
        /// </summary>
        public virtual string AuditorMNE { get; set; }

        public virtual string AuditorName { get; set; }

        public virtual string AuditorCVR { get; set; }

        public virtual string AuditorDescription { get; set; }

        public virtual string TypeOfAuditorAssistance { get; set; }



        /// <summary>
        /// Free text, null until a caller sets it.
        /// </summary>
        public virtual string Remark { get; set; }

        #endregion

    }
}
