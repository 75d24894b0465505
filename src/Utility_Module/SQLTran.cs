/*
 * Posts one transaction line to the general ledger, receivables or payables by building a T-SQL
 * batch that calls the matching _bsp stored procedure, then returns the new row's ID. Each method
 * formats the procedure call into the shared static sql field, appends any extra parameters and a
 * final SELECT @RC, and sends the whole batch through DatabaseContext.ExecuteCommandScalar. The
 * procedure writes its new AutoIdx into @RC through an OUTPUT parameter, and that single value
 * comes back as the scalar and is parsed to long. String arguments pass through SqlText before
 * they are placed inside quoted literals.
 */
using Pastel.Evolution;
using System;
using System.Globalization;

namespace Utility_Module
{
    class SQLTran
    {
        /// <summary>
        /// Holds the batch under construction. Each posting method starts it with a plain
        /// assignment, which drops whatever the previous call left, and then appends to it. The
        /// text sent is therefore the batch built in that same call.
        /// </summary>
        static string sql;

        /// <summary>
        /// Doubles every single quote so the value stays inside one quoted SQL literal; for
        /// example, it's becomes it''s. A null stays null, and string.Format then writes it as an
        /// empty string, so a null description is sent as ''.
        /// </summary>
        static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static long PostGL(
            DateTime TxDate,
            string Id,
            long AccountLink,
            int TrCodeID,
            Double Debit,
            Double Credit,
            int CurrencyID,
            Double ExRate,
            Double ForeignDebit,
            Double ForeignCredit,
            string Description,
            int TaxTypeID,
            string Reference,
            string Order_No,
            string ExtOrderNo,
            string Audit_No,
            Double TaxAmount,
            Double ForeignTaxAmount,
            int Project,
            int Period,
            string Reconciled,
            int DrCrAccount,
            int JobCodeLink,
            string CRCCheck,
            DateTime DTStamp,
            int UserName,
            String cPayeeName,
            int bPrintCheque,
            String Reference2,
            int MFPID,
            int BranchID)
        {
            // Placeholder numbers do not follow the parameter list. MFPID is {23}, and cPayeeName,
            // bPrintCheque, Reference2 and BranchID follow as {24} to {27}, so the argument list
            // must keep this order. TxBranchID is the only value written without quotes. Dates and
            // amounts are written in the invariant culture, whatever culture the caller runs under.
            sql = string.Format(CultureInfo.InvariantCulture, @"DECLARE @RC bigint 
                     EXEC _bspPostGLTrans 
                        @AutoIdx           = @RC OUTPUT, 
                        @TxDate            = '{0:dd MMM yyyy}', 
                        @Id                = '{1}', 
                        @AccountLink       = '{2}', 
                        @TrCodeID          = '{3}', 
                        @Debit             = '{4}', 
                        @Credit            = '{5}', 
                        @CurrencyID        = '{6}', 
                        @ExchangeRate      = '{7}', 
                        @ForeignDebit      = '{8}', 
                        @ForeignCredit     = '{9}', 
                        @Description       = '{10}', 
                        @TaxTypeID         = '{11}', 
                        @Reference         = '{12}',	
                        @Order_No          = '{13}',	
                        @ExtOrderNum       = '{14}',	
                        @AuditNumber       = '{15}', 
                        @Tax_Amount        = '{16}', 
                        @ForeignTaxAmount  = '{17}', 
                        @Project           = '{18}', 
                        @Period            = '{19}', 
                        @Reconciled        = '{20}', 
                        @DrCrAccount       = '{21}', 
                        @JobCodeLink       = '{22}', 
                        @MFPID             = '{23}', 
                        @UserName          = 'Admin', 
                        @cPayeeName        = '{24}', 
                        @bPrintCheque      = '{25}', 
                        @Reference2        = '{26}', 
                        @TxBranchID        = {27}, 
                        @RepID             = 0, 
                        @JCRepCost         = 0, 
                        @IsJCDocLine       = 0, 
                        @IsSTGLDocLine     = 0, 
                        @iInvLineID        = 0, 
                        @cBankRef          = '', 
                        @bMaintainBranchID = 0, 
                        @GLTaxAccountID    = 0, 
                        @cLineUserFields   = '' ", TxDate, SqlText(Id), AccountLink, TrCodeID,
                Debit, Credit, CurrencyID, ExRate, ForeignDebit, ForeignCredit, SqlText(Description),
                TaxTypeID, SqlText(Reference), SqlText(Order_No), SqlText(ExtOrderNo), SqlText(Audit_No), TaxAmount, ForeignTaxAmount,
                Project, Period, SqlText(Reconciled), DrCrAccount, JobCodeLink, MFPID, SqlText(cPayeeName), bPrintCheque, SqlText(Reference2), BranchID);

// The fragment opens with a comma because it continues the EXEC parameter list that ended at
// @cLineUserFields. It must be appended before SELECT @RC, since the EXEC statement ends where the
// SELECT begins.
sql +=
@",@xAttribute        = null,
                        @MajorIndustryCode = 0,
                        @TaxInfoCompanyName = '',
                        @TaxInfoCompanyRegistration = '',
                        @TaxInfoTaxRegistration = '',
                        @ImportDeclarationID = 0 ";
            // Makes the output ID the batch's result, which is read back as the scalar below.
            sql += "SELECT @RC ";
            // The scalar goes through ToString and long.Parse, so an ID of 1057 comes back as
            // "1057" and returns 1057. Nothing here catches a failed call or a failed parse, so
            // either one reaches the caller.
            return long.Parse(DatabaseContext.ExecuteCommandScalar(sql).ToString());
        }

        /// <summary>
        /// Posts a receivables line through _bspPostARTrans and returns its AutoIdx. The format
        /// arguments are listed in a different order from the method's parameters, matching the
        /// placeholder numbers. For example, CurrencyID is declared near the end but is {6}, and
        /// Outstanding and ForeignOutstanding take {19} and {20}.
        /// </summary>
        public static long PostAR(
            DateTime TxDate,
            string Id,
            long AccountLink,
            int TrCodeID,
            Double Debit,
            Double Credit,
            string Description,
            int TaxTypeID,
            string Reference,
            string Order_No,
            string ExtOrderNo,
            string AuditNo,
            Double TaxAmount,
            int Project,
            Double Outstanding,
            string InvNumKey,
            string CRCCheck,
            DateTime DTStamp,
            int UserName,
            int CurrencyID,
            Double ExchangeRate,
            Double ForeignDebit,
            Double ForeignCredit,
            Double ForeignTaxAmount,
            Double ForeignOutstanding,
            string Reference2,
            int SettlementTermsID,
            int BranchID)
        {
            // Invariant culture fixes how numbers and the date are written. A Debit of 1234.5
            // becomes '1234.5', where a culture with a decimal comma would give '1234,5'. The date
            // uses dd MMM yyyy with an English month abbreviation. Only @TxBranchID is unquoted,
            // and RepID, TillID and the MB IDs are fixed at zero.
            sql = string.Format(CultureInfo.InvariantCulture, @"DECLARE @RC bigint 
                     EXEC _bspPostARTrans 
                        @AutoIdx            = @RC OUTPUT, 
                        @TxDate             = '{0:dd MMM yyyy}', 
                        @Id                 = '{1}', 
                        @AccountLink        = '{2}', 
                        @TrCodeID           = '{3}', 
                        @Debit              = '{4}', 
                        @Credit             = '{5}', 
                        @CurrencyID         = '{6}', 
                        @ExchangeRate       = '{7}', 
                        @ForeignDebit       = '{8}', 
                        @ForeignCredit      = '{9}', 
                        @Description        = '{10}', 
                        @TaxTypeID          = '{11}', 
                        @Reference          = '{12}', 
                        @Order_No           = '{13}', 
                        @ExtOrderNum        = '{14}', 
                        @AuditNumber        = '{15}', 
                        @Tax_Amount         = '{16}', 
                        @ForeignTaxAmount   = '{17}', 
                        @Project            = '{18}', 
                        @Outstanding        = '{19}', 
                        @ForeignOutstanding = '{20}', 
                        @InvNumKey          = '{21}', 
                        @RepID              = 0, 
                        @LinkAccCode        = 0, 
                        @TillID             = 0, 
                        @UserName           = 'Admin', 
                        @Reference2         = '{22}', 
                        @SettlementTermsID  = '{23}', 
                        @TxBranchID         = {24}, 
                        @iMBPropertyID      = 0, 
                        @iMBPortionID       = 0, 
                        @iMBServiceID       = 0, 
                        @iMBMeterID         = 0, 
                        @iMBPropertyPortionServiceID = 0, 
                        @GLTaxAccountID     = 0, 
                        @JCRepCost          = 0, 
                        @cLineUserFields    = '' ",
                TxDate, SqlText(Id), AccountLink, TrCodeID, Debit, Credit, CurrencyID, ExchangeRate,
                ForeignDebit, ForeignCredit, SqlText(Description), TaxTypeID, SqlText(Reference), SqlText(Order_No), SqlText(ExtOrderNo),
                SqlText(AuditNo), TaxAmount, ForeignTaxAmount, Project, Outstanding, ForeignOutstanding, SqlText(InvNumKey), SqlText(Reference2),
                SettlementTermsID, BranchID);

// Appends the remaining parameters to the same EXEC, so the fragment opens with a comma and must
// come before SELECT @RC.
sql +=
@",@iTransactionType            = 0,
                        @SagePayExtra1               = '',
                        @SagePayExtra2               = '',
                        @SagePayExtra3               = '',
                        @MajorIndustryCode           = 0 ";
            // As in PostGL, this returns @RC so that the new AutoIdx is read back as the scalar.
            sql += "SELECT @RC ";
            // Parse failures and call failures are not caught here; they reach the caller.
            return long.Parse(DatabaseContext.ExecuteCommandScalar(sql).ToString());
        }

        public static long PostAP(
            DateTime TxDate,
            string Id,
            long AccountLink,
            int TrCodeID,
            Double Debit,
            Double Credit,
            string Description,
            int TaxTypeID,
            string Reference,
            string Order_No,
            string ExtOrderNo,
            string AuditNo,
            Double TaxAmount,
            int Project,
            Double Outstanding,
            string InvNumKey,
            string CRCCheck,
            DateTime DTStamp,
            int UserName,
            int CurrencyID,
            Double ExchangeRate,
            Double ForeignDebit,
            Double ForeignCredit,
            Double ForeignTaxAmount,
            Double ForeignOutstanding,
            string Reference2,
            int SettlementTermsID,
            int BranchID)
        {
            // Placeholders {0} to {24} line up with the same arguments as in PostAR. Only
            // @TxBranchID is written unquoted, and @UserName is fixed to 'Admin'.
            sql = string.Format(CultureInfo.InvariantCulture, @"DECLARE @RC bigint 
                     EXEC _bspPostAPTrans 
                        @AutoIdx            = @RC OUTPUT, 
                        @TxDate             = '{0:dd MMM yyyy}', 
                        @Id                 = '{1}', 
                        @AccountLink        = '{2}', 
                        @TrCodeID           = '{3}', 
                        @Debit              = '{4}', 
                        @Credit             = '{5}', 
                        @CurrencyID         = '{6}', 
                        @ExchangeRate       = '{7}', 
                        @ForeignDebit       = '{8}', 
                        @ForeignCredit      = '{9}', 
                        @Description        = '{10}', 
                        @TaxTypeID          = '{11}', 
                        @Reference          = '{12}', 
                        @Order_No           = '{13}', 
                        @ExtOrderNum        = '{14}', 
                        @AuditNumber        = '{15}', 
                        @Tax_Amount         = '{16}', 
                        @ForeignTaxAmount   = '{17}', 
                        @Project            = '{18}', 
                        @Outstanding        = '{19}', 
                        @ForeignOutstanding = '{20}', 
                        @InvNumKey          = '{21}',                         
                        @UserName           = 'Admin', 
                        @Reference2         = '{22}', 
                        @SettlementTermsID  = '{23}', 
                        @TxBranchID         = {24},                         
                        @GLTaxAccountID     = 0,                         
                        @cLineUserFields    = '' ",
                TxDate, SqlText(Id), AccountLink, TrCodeID, Debit, Credit, CurrencyID, ExchangeRate,
                ForeignDebit, ForeignCredit, SqlText(Description), TaxTypeID, SqlText(Reference), SqlText(Order_No), SqlText(ExtOrderNo),
                SqlText(AuditNo), TaxAmount, ForeignTaxAmount, Project, Outstanding, ForeignOutstanding, SqlText(InvNumKey), SqlText(Reference2),
                SettlementTermsID, BranchID);

            // With no extra fragment, this line ends the EXEC and returns the new AutoIdx from
            // @RC.
            sql += "SELECT @RC ";
            // This is the same parse as in PostAR: a value that is not an integer throws to the
            // caller.
            return long.Parse(DatabaseContext.ExecuteCommandScalar(sql).ToString());
        }
    }
}
