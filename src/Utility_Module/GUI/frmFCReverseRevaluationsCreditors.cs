/*
 * Reverses all pending creditor foreign-currency revaluations in one database transaction, then
 * fills in allocation strings on the matching adjustment lines. The Load handler sets the thread
 * culture first, so the date written into the SQL text has a known format. The Reverse click
 * handler asks for confirmation and opens a transaction. It runs a cursor batch that posts
 * opposite-sided GL and AP entries for each unreversed ztrewForCurRevalue row and stamps that row,
 * then runs a second update on PostAP and commits. On any exception it rolls back the transaction
 * if one is still pending.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using Pastel.Evolution;


namespace Utility_Module.GUI
{
	/// <summary>
	/// The date picker only sets the posting date and GL period of the reversing entries. It does
	/// not choose which revaluations are reversed, so every unreversed row is processed whatever
	/// date is picked.
	/// </summary>
	public class frmFCReverseRevaluationsCreditors : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the text of whichever of the two statements is about to run; it is overwritten
		/// between them.
		/// </summary>
		private string sql;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.DateTimePicker dateTimePicker3;
		private System.Windows.Forms.Button button13;
		private System.Windows.Forms.TextBox label138;
		private System.ComponentModel.IContainer components = null;
        
		public frmFCReverseRevaluationsCreditors()
		{
			InitializeComponent();			
		}

		/// <summary>
		/// Sets en-ZA with yyyy/MM/dd short dates, dd MMM yyyy long dates and '.' decimal
		/// separators on this thread. The month abbreviation that ToString("dd MMM yyyy") writes
		/// into the SQL therefore comes from this culture and not from the machine's regional
		/// settings.
		/// </summary>
		private void frmFCReverseRevaluationsCreditors_Load(object sender, EventArgs e)
		{
			CultureInfo newCulture = new CultureInfo("en-ZA");
			newCulture.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
			newCulture.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
			newCulture.NumberFormat.NumberDecimalSeparator = ".";
			newCulture.NumberFormat.CurrencyDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = newCulture;
			Thread.CurrentThread.CurrentUICulture = newCulture;
		}

		private void button13_Click(object sender, EventArgs e)
		{
			// Only Cancel aborts. For an OKCancel box, closing it with the window button also
			// returns Cancel.
			DialogResult msg = MessageBox.Show("Are you sure that you want to reverse ALL previous revaluation transactions?", 
												this.Text, 
												MessageBoxButtons.OKCancel, 
												MessageBoxIcon.Question);

			if (msg == DialogResult.Cancel) 
				return;
			
			// The transaction is opened before the try, so both statements below run inside it.
			// They are committed together or rolled back in the catch.
			DatabaseContext.BeginTran();
			try 
			{
				// This period goes into the batch as @Per for both GL postings; the AP posting is
				// not given a period.
				Int32 _Period = Defaults.GetGLPeriod(dateTimePicker3.Value, false);

				#region UPDATE SQL

				// The date is inserted as a quoted 'dd MMM yyyy' literal and the period as a bare
				// integer. The cursor takes only rows with RevDate IS NULL and a PostAPID, and
				// each row gets a RevDate at the end of its pass, so a later run skips rows
				// already reversed. A fetch status of -1 ends the loop; -2 (row no longer there)
				// skips the body but still fetches the next row.
				sql = @"	DECLARE @_ID           bigint,
									@_PostAPID     bigint,
									@_PostGLID1    bigint,
									@_PostGLID2    bigint,
									@AuditNo       float,
									@Per           int,
									@R1            bigint,
									@R2            bigint,
									@R3            bigint,
									@date          datetime,
									@_TrID         varchar(20), 
									@_AccountLink  int,
									@_TrCodeID     int,
									@_Debit        float,
									@_Credit       float,
									@_CurrencyID   int,
									@_ExchangeRate float,
									@_TaxTypeID    int ,
									@_Reference    varchar(50),
									@_Order_No     varchar(50),
									@_ExtOrderNum  varchar(50),
									@_ProjectID    int,
									@_DrCrAccount  int,
									@_DTStamp      datetime,
									@_BranchID     int = 0

							SELECT @date = '" + dateTimePicker3.Value.ToString("dd MMM yyyy") + @"'
							SELECT @Per = " + _Period.ToString() + @"

							DECLARE aCursor CURSOR READ_ONLY 
							FOR 
								SELECT ID, PostAPID, PostGLID1, PostGLID2
								  FROM ztrewForCurRevalue
								 WHERE RevDate IS NULL 
								   AND PostAPID IS NOT NULL
							OPEN aCursor
							FETCH NEXT FROM aCursor INTO @_ID, @_PostAPID, @_PostGLID1, @_PostGLID2
							WHILE (@@fetch_status <> -1) 
							   BEGIN 
									IF (@@fetch_status <> -2) 
									   BEGIN 

										   EXEC @AuditNo = _bspNextAuditNo 
										   SELECT @AuditNo = @AuditNo + 0.0001 

										   SELECT @_TrID             = Id, 
												  @_AccountLink    = AccountLink,
												  @_TrCodeID       = TrCodeID,
												  @_Debit          = Debit,
												  @_Credit         = Credit,
												  @_CurrencyID     = iCurrencyID,
												  @_ExchangeRate   = fExchangeRate, 
												  @_TaxTypeID      = TaxTypeID,
												  @_Reference      =  Reference,
												  @_Order_No       = Order_No,
												  @_ExtOrderNum    = ExtOrderNum,
												  @_DrCrAccount    = DrCrAccount,
												  @_ProjectID      = Project,
												  @_DTStamp        = GetDate(),
												  @_BranchID       = iTxBranchID
										     FROM PostGL 
										    WHERE AutoIdx = @_PostGLID1

											SELECT @R1 = 0, @R2 = 0, @R3 = 0

										EXEC _bspPostGLTrans @AutoIdx		     = @R1 OUTPUT,
															 @TxDate             = @date,
															 @Id                 = @_TrID,
															 @AccountLink        = @_AccountLink,
															 @TrCodeID           = @_TrCodeID,
															 @Debit              = @_Credit, 
															 @Credit             = @_Debit,
															 @CurrencyID         = @_CurrencyID,
															 @ExchangeRate       = @_ExchangeRate,
															 @ForeignDebit       = 0,
															 @ForeignCredit      = 0,
															 @Description	    = 'Reverse Foreign Currency Revaluation',
															 @TaxTypeID		    = @_TaxTypeID,
															 @Reference		    = @_Reference,
															 @Order_No		    = @_Order_No,
															 @ExtOrderNum	    = @_ExtOrderNum,
															 @AuditNumber       = @AuditNo,
															 @Tax_Amount	    = 0,
															 @ForeignTaxAmount  = 0,
															 @Project           = @_ProjectID,
															 @Period            = @Per,
															 @Reconciled        = '',
															 @DrCrAccount       = @_DrCrAccount,
															 @JobCodeLink	    = 0,
															 @MFPID			    = 0,
															 @UserName		    = 'Admin',
															 @cPayeeName	    = '',
															 @bPrintCheque	    = 0,
															 @Reference2	    = '',
															 @TxBranchID        = @_BranchID,
															 @RepID             = 0,
															 @JCRepCost         = 0,
															 @IsJCDocLine       = 0,
															 @IsSTGLDocLine     = 0, 
															 @iInvLineID        = 0,
															 @cBankRef          = '', 
															 @bMaintainBranchID = 0,
															 @GLTaxAccountID    = 0,
															 @cLineUserFields   = ''

											SELECT @_TrID           = Id, 
												   @_AccountLink    = AccountLink,
												   @_TrCodeID       = TrCodeID,
												   @_Debit          = Debit,
												   @_Credit         = Credit,
												   @_CurrencyID     = iCurrencyID,
												   @_ExchangeRate   = fExchangeRate, 
												   @_TaxTypeID      = TaxTypeID,
												   @_Reference      =  Reference,
												   @_Order_No       = Order_No,
												   @_ExtOrderNum    = ExtOrderNum,
												   @_DrCrAccount    = DrCrAccount,
												   @_ProjectID      = Project,
												   @_DTStamp        = GetDate(),
												   @_BranchID       = iTxBranchID
										      FROM PostGL 
										     WHERE AutoIdx = @_PostGLID2  

									        EXEC _bspPostGLTrans     @AutoIdx          = @R2 OUTPUT,
															         @TxDate           = @date,
															         @Id               = @_TrID,
															         @AccountLink      = @_AccountLink,
															         @TrCodeID         = @_TrCodeID, 
															         @Debit            = @_Credit, 
															         @Credit           = @_Debit,
															         @CurrencyID       = @_CurrencyID,
															         @ExchangeRate     = @_ExchangeRate,
															         @ForeignDebit     = 0,
															         @ForeignCredit    = 0,
															         @Description	   = 'Reverse Foreign Currency Revaluation',
															         @TaxTypeID		   = @_TaxTypeID,
															         @Reference		   = @_Reference,
															         @Order_No		   = @_Order_No,
															         @ExtOrderNum	   = @_ExtOrderNum,
															         @AuditNumber	   = @AuditNo,
															         @Tax_Amount	   = 0,
															         @ForeignTaxAmount = 0,
															         @Project          = @_ProjectID,
															         @Period           = @Per,
															         @Reconciled       = '',
															         @DrCrAccount      = @_DrCrAccount,
															         @JobCodeLink	   = 0,
															         @MFPID			   	   = 0,
															         @UserName		   = 'Admin',
															         @cPayeeName	   = '',
															         @bPrintCheque	   = 0,
															         @Reference2	   = '',
															         @TxBranchID       = @_BranchID,
															         @RepID            = 0,
															         @JCRepCost        = 0,
															         @IsJCDocLine      = 0,
															         @IsSTGLDocLine    = 0, 
															         @iInvLineID       = 0,
															         @cBankRef         = '', 
															         @bMaintainBranchID = 0,
															         @GLTaxAccountID    = 0,
															         @cLineUserFields   = ''

											SELECT	@_TrID         = Id,
													@_AccountLink  = AccountLink,
													@_TrCodeID     = TrCodeID,
													@_Debit        = Debit,
													@_Credit       = Credit,
													@_CurrencyID   = iCurrencyID,
													@_ExchangeRate = fExchangeRate,
													@_Reference    = Reference,
													@_Order_No     = Order_No,
													@_ProjectID    = Project,
													@_ExtOrderNum  = ExtOrderNum,
													@_BranchID     = iTxBranchID
											  FROM PostAP
											 WHERE AutoIdx = @_PostAPID


											UPDATE PostAP 
											   SET Outstanding = 0 
											 WHERE AutoIdx = @_PostAPID

											EXEC _bspPostAPTrans @AutoIdx            = @R3 OUTPUT,
																@TxDate             = @date,
																@Id                 = @_TrID,
																@AccountLink        = @_AccountLink,
																@TrCodeID           = @_TrCodeID, 
																@Debit              = @_Credit, 
																@Credit             = @_Debit,
																@CurrencyID         = @_CurrencyID,
																@ExchangeRate       = @_ExchangeRate,
																@ForeignDebit       = '0',
																@ForeignCredit      = '0',
																@Description        = 'Reverse Foreign Currency Revaluation',
																@TaxTypeID          = 0,
																@Reference          = @_Reference,
																@Order_No           = @_Order_No,
																@ExtOrderNum        = @_ExtOrderNum,
																@AuditNumber        = @AuditNo,
																@Tax_Amount         = 0,
																@ForeignTaxAmount   = 0,
																@Project            = @_ProjectID,
																@Outstanding        = 0,
																@ForeignOutstanding = 0,
																@InvNumKey          = 0,
																@UserName           = 'Admin',
																@Reference2         = '',
																@SettlementTermsID  = 0,
																@TxBranchID         = @_BranchID,
																@GLTaxAccountID     = 0,
																@cLineUserFields    = ''

											UPDATE ztrewForCurRevalue 
											   SET RevDate      = GetDate(),
												   PostAPRevID  = @R3, 
												   PostGLRevID1 = @R1, 
												   PostGLRevID2 = @R2 
											 WHERE ID = @_ID	
									   END 

									FETCH NEXT FROM aCursor INTO @_ID, @_PostAPID, @_PostGLID1, @_PostGLID2
								END 
							CLOSE aCursor
							DEALLOCATE aCursor";

				#endregion
				
				// Turns every tab in the batch into a space. The quoted literals contain no tabs,
				// so the values passed to the procedures are unchanged.
				sql = sql.Replace('\t', ' ');
				// For each cursor row, one audit number (for example 812 from _bspNextAuditNo
				// becomes 812.0001, held as float here) is shared by all three new postings. Each
				// of the two PostGL lines is re-read and posted again with Debit and Credit
				// swapped, so Debit 150, Credit 0 posts as Debit 0, Credit 150, and the new
				// AutoIdx values land in @R1 and @R2. The PostAP line has Outstanding zeroed and
				// is re-posted swapped the same way. @R3 and GetDate() are then written back to
				// the row.
				DatabaseContext.ExecuteCommandNonQuery(sql);

				// Targets PostAP lines with ID 'ADJ', a Reference starting 'FCR', Outstanding 0
				// and no cAllocs, and links each to another PostAP line with the same Reference.
				// The string is I=<other AutoIdx>;A=<Debit+Credit rounded to 2 places>;D=<other
				// TxDate>;F=0. Style 102 gives yyyy.mm.dd, and removing the dots leaves yyyymmdd.
				// Earlier lines still lacking cAllocs are included; lines that already have one
				// are not rewritten.
				sql = @"UPDATE P 
                           SET P.cAllocs = 'I='+Cast(R.AutoIdx as varchar(20)) + ';A=' + Convert(varchar, ROUND(P.Debit+P.Credit,2,0),128) + ';D=' + Replace(Convert (varchar(20), R.TxDate, 102),'.','') + ';F=0'
                        FROM PostAP P
                              INNER JOIN PostAP R
                                         ON R.Reference = P.Reference
                                            AND R.AutoIdx  <> P.AutoIdx
                        WHERE P.ID = 'ADJ'
                          AND P.Reference LIKE 'FCR%'
                          AND P.Outstanding  = 0
                          AND P.cAllocs IS NULL ";

				// Runs after the cursor batch, which sets Outstanding to 0 on the revalued PostAP
				// lines that this filter requires to be 0.
				DatabaseContext.ExecuteCommandNonQuery(sql);

				DatabaseContext.CommitTran();
				MessageBox.Show("Revaluation transactions successfully reversed.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch(Exception ex)
			{
				// Rollback is skipped when no transaction is pending, such as after a commit that
				// succeeded.
				if( DatabaseContext.IsTransactionPending )
					DatabaseContext.RollbackTran();
				// After a rollback the ztrewForCurRevalue rows still have RevDate NULL, so
				// clicking Reverse again retries the same rows.
				MessageBox.Show("An Error has occurred in Reversing the transactions" + "\n" + "Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Disposes the designer components only when called through Dispose() rather than from a
		/// finalizer, then lets the base Form release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        
		/// <summary>
		/// Creates the caption, the date picker, the disabled note box and the button. It wires
		/// button13 to button13_Click and Load to the culture handler, and loads the form icon from
		/// resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFCReverseRevaluationsCreditors));
			this.label59 = new System.Windows.Forms.Label();
			this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
			this.label138 = new System.Windows.Forms.TextBox();
			this.button13 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label59
			// 
			this.label59.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label59.ForeColor = System.Drawing.Color.Black;
			this.label59.Location = new System.Drawing.Point(24, 31);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(91, 20);
			this.label59.TabIndex = 38;
			this.label59.Text = "Transaction Date";
			this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dateTimePicker3
			// 
			this.dateTimePicker3.Location = new System.Drawing.Point(119, 31);
			this.dateTimePicker3.Name = "dateTimePicker3";
			this.dateTimePicker3.Size = new System.Drawing.Size(109, 20);
			this.dateTimePicker3.TabIndex = 35;
			// 
			// label138
			// 
			this.label138.Enabled = false;
			this.label138.ForeColor = System.Drawing.Color.Gray;
			this.label138.Location = new System.Drawing.Point(234, 215);
			this.label138.Name = "label138";
			this.label138.Size = new System.Drawing.Size(495, 20);
			this.label138.TabIndex = 39;
			this.label138.Text = "Please note - this reversal is global - any revaluations done on any branch for t" +
				"he date will be reversed";
			// 
			// button13
			// 
			this.button13.Image = global::Utility_Module.Properties.Resources.Actions_view_refresh_icon_16x16;
			this.button13.Location = new System.Drawing.Point(234, 29);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(74, 25);
			this.button13.TabIndex = 34;
			this.button13.Text = "Reverse";
			this.button13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.button13.UseVisualStyleBackColor = true;
			this.button13.Click += new System.EventHandler(this.button13_Click);
			// 
			// frmFCReverseRevaluationsCreditors
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 581);
			this.Controls.Add(this.label138);
			this.Controls.Add(this.label59);
			this.Controls.Add(this.dateTimePicker3);
			this.Controls.Add(this.button13);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmFCReverseRevaluationsCreditors";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Reverse Foreign Currency Revaluations - Creditors";
			this.Load += new System.EventHandler(this.frmFCReverseRevaluationsCreditors_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
