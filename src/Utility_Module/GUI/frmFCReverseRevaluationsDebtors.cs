/*
 * Reverses all pending debtor foreign-currency revaluations as one database transaction, then
 * writes allocation strings onto the matching PostAR adjustment lines. Loading the form fixes the
 * thread culture, and the later date formatting depends on that. Clicking Reverse confirms with
 * the user and opens a transaction. It runs a cursor batch that, for each unreversed
 * ztrewForCurRevalue row with a PostARID, posts two swapped GL entries and one swapped AR entry
 * and records their new ids, then runs one set-based update and commits. A failure in either
 * statement rolls back the pending transaction and shows the error text.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using Pastel.Evolution;

namespace Utility_Module.GUI
{
	/// <summary>
	/// Every unreversed debtor row is processed regardless of the chosen date, because the cursor
	/// has no date or branch filter. The picker only supplies the posting date and the GL period of
	/// the new entries, which matches the note shown in label138.
	/// </summary>
	public class frmFCReverseRevaluationsDebtors : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared between the cursor batch and the allocation update; each assignment replaces the
		/// previous statement before it is executed.
		/// </summary>
		private string sql;
		private System.Windows.Forms.Label label58;
		/// <summary>
		/// A disabled TextBox used as a gray, read-only note rather than a Label.
		/// </summary>
		private System.Windows.Forms.TextBox label138;
		/// <summary>
		/// Its Value is read only at click time, as the transaction date literal and as the input
		/// to Defaults.GetGLPeriod.
		/// </summary>
		private System.Windows.Forms.DateTimePicker datTPDate;
		private System.Windows.Forms.Button cmdReverse;
		private System.ComponentModel.IContainer components = null;
        
		public frmFCReverseRevaluationsDebtors()
		{
			InitializeComponent();			
		}

		/// <summary>
		/// Switches the thread to en-ZA with yyyy/MM/dd and dd MMM yyyy patterns and '.'
		/// separators. The month abbreviation in the SQL date literal built in cmdReverse_Click is
		/// produced under this culture, not the machine default.
		/// </summary>
		private void frmFCReverseRevaluationsDebtors_Load(object sender, EventArgs e)
		{
			CultureInfo newCulture = new CultureInfo("en-ZA");
			newCulture.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
			newCulture.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
			newCulture.NumberFormat.NumberDecimalSeparator = ".";
			newCulture.NumberFormat.CurrencyDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = newCulture;
			Thread.CurrentThread.CurrentUICulture = newCulture;
		}

		private void cmdReverse_Click(object sender, EventArgs e)
		{
			// Anything other than Cancel, which in an OKCancel box means OK, goes on to the
			// reversal.
			DialogResult msg = MessageBox.Show("Are you sure that you want to reverse ALL previous revaluation transactions?", 
												this.Text, 
												MessageBoxButtons.OKCancel, 
												MessageBoxIcon.Question);
			if (msg == DialogResult.Cancel) 
				return;
			
			// Begun outside the try so that both ExecuteCommandNonQuery calls share it and commit
			// or roll back as a unit.
			DatabaseContext.BeginTran();
			try 
			{
				// Computed inside the try, so a failure here is also caught and the just-opened
				// transaction rolled back.
				Int32 _Period = Defaults.GetGLPeriod(datTPDate.Value, false);

				#region UPDATE SQL

				// The batch is assembled by concatenation: the picker date becomes a quoted 'dd
				// MMM yyyy' literal and the period a bare integer. @AuditNo is numeric(13,5) here,
				// so adding 0.0001 is exact; for example 812 becomes 812.00010. The cursor reads
				// only rows with RevDate IS NULL and PostARID set. Fetch status -1 ends the loop,
				// and -2 (row gone since the cursor opened) skips processing but continues
				// fetching.
				sql = @"	DECLARE @_ID           bigint,
									@_PostARID     bigint,
									@_PostGLID1    bigint,
									@_PostGLID2    bigint,
									@AuditNo       numeric(13,5),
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
									@_TaxTypeID    int, 
									@_Reference    varchar(50),
									@_Order_No     varchar(50),
									@_ExtOrderNum  varchar(50),
									@_ProjectID    int,
									@_DrCrAccount  int,
									@_DTStamp      datetime,
									@_BranchID     int = 0

							SELECT @date = '" + datTPDate.Value.ToString("dd MMM yyyy") + @"'
							SELECT @Per = " + _Period.ToString() + @"

							DECLARE aCursor CURSOR READ_ONLY 
							  FOR SELECT ID, PostARID, PostGLID1, PostGLID2
									FROM ztrewForCurRevalue
								   WHERE RevDate IS NULL 
									 AND PostARID IS NOT NULL
							OPEN aCursor
							FETCH NEXT FROM aCursor INTO @_ID, @_PostARID, @_PostGLID1, @_PostGLID2
							WHILE (@@fetch_status <> -1) 
							   BEGIN 
									IF (@@fetch_status <> -2) 
									   BEGIN 

										   EXEC @AuditNo = _bspNextAuditNo 
										   SELECT @AuditNo = @AuditNo + 0.0001 
										   SELECT @_TrID         = Id, 
												  @_AccountLink  = AccountLink,
												  @_TrCodeID     = TrCodeID,
												  @_Debit        = Debit,
												  @_Credit       = Credit,
												  @_CurrencyID   = iCurrencyID,
												  @_ExchangeRate = fExchangeRate, 
												  @_TaxTypeID    = TaxTypeID,
												  @_Reference    = Reference,
												  @_Order_No     = Order_No,
												  @_ExtOrderNum  = ExtOrderNum,
												  @_DrCrAccount  = DrCrAccount,
												  @_ProjectID    = Project,
												  @_DTStamp      = GetDate(),
												  @_BranchID     = iTxBranchID
										     FROM PostGL 
										    WHERE AutoIdx = @_PostGLID1

											SELECT @R1 = 0, @R2 = 0, @R3 = 0

										EXEC _bspPostGLTrans @AutoIdx            = @R1 OUTPUT,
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
															 @Description		= 'Reverse Foreign Currency Revaluation',
															 @TaxTypeID			= @_TaxTypeID,
															 @Reference			= @_Reference,
															 @Order_No			= @_Order_No,
															 @ExtOrderNum		= @_ExtOrderNum,
															 @AuditNumber		= @AuditNo,
															 @Tax_Amount		= 0,
															 @ForeignTaxAmount   = 0,
															 @Project            = @_ProjectID,
															 @Period             = @Per,
															 @Reconciled         = '',
															 @DrCrAccount        = @_DrCrAccount,
															 @JobCodeLink		= 0,
															 @MFPID				= 0,
															 @UserName			= 'Admin',
															 @cPayeeName			= '',
															 @bPrintCheque		= 0,
															 @Reference2			= '',
															 @TxBranchID         = @_BranchID,
															 @RepID              = 0,
															 @JCRepCost          = 0,
															 @IsJCDocLine        = 0,
															 @IsSTGLDocLine      = 0, 
															 @iInvLineID         = 0,
															 @cBankRef           = '', 
															 @bMaintainBranchID  = 0,
															 @GLTaxAccountID     = 0,
															 @cLineUserFields    = ''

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
										        
									    EXEC _bspPostGLTrans    @AutoIdx           = @R2 OUTPUT,
														        @TxDate            = @date,
														        @Id                = @_TrID,
														        @AccountLink       = @_AccountLink,
														        @TrCodeID          = @_TrCodeID, 
														        @Debit             = @_Credit, 
														        @Credit            = @_Debit,
														        @CurrencyID        = @_CurrencyID,
														        @ExchangeRate      = @_ExchangeRate,
														        @ForeignDebit      = 0,
														        @ForeignCredit     = 0,
														        @Description	   = 'Reverse Foreign Currency Revaluation',
														        @TaxTypeID		  = @_TaxTypeID,
														        @Reference		  = @_Reference,
														        @Order_No		  = @_Order_No,
														        @ExtOrderNum	      = @_ExtOrderNum,
														        @AuditNumber       = @AuditNo,
														        @Tax_Amount	      = 0,
														        @ForeignTaxAmount  = 0,
														        @Project           = @_ProjectID,
														        @Period            = @Per,
														        @Reconciled        = '',
														        @DrCrAccount       = @_DrCrAccount,
														        @JobCodeLink	      = 0,
														        @MFPID			   = 0,
														        @UserName		   = 'Admin',
														        @cPayeeName	      = '',
														        @bPrintCheque	   = 0,
														        @Reference2	      = '',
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

											SELECT	@_TrID           = Id, 
											        @_AccountLink    = AccountLink,
											        @_TrCodeID       = TrCodeID,
											        @_Debit          = Debit,
											        @_Credit         = Credit,
											        @_CurrencyID     = iCurrencyID,
											        @_ExchangeRate   = fExchangeRate, 
											        @_Reference      = Reference,
											        @_Order_No       = Order_No,
											        @_ProjectID      = Project,
											        @_ExtOrderNum    = ExtOrderNum,
											        @_BranchID       = iTxBranchID
											  FROM PostAR
											 WHERE AutoIdx = @_PostARID

											UPDATE PostAR 
											   SET Outstanding = 0 
											 WHERE AutoIdx = @_PostARID

											EXEC _bspPostARTrans @AutoIdx                    = @R3 OUTPUT,
																 @TxDate                     = @date,
																 @Id                          = @_TrID,   
																 @AccountLink                 = @_AccountLink,
													             @TrCodeID                    = @_TrCodeID,     
													             @Debit                       = @_Credit,     
													             @Credit                      = @_Debit,     
													             @CurrencyID                  = @_CurrencyID,    
													             @ExchangeRate                = @_ExchangeRate,     
													             @ForeignDebit                = '0',     
													             @ForeignCredit               = '0',     
													             @Description                 = 'Reverse Foreign Currency Revaluation',     
													             @TaxTypeID                   = 0,     
													             @Reference                   = @_Reference, 
													             @Order_No                    = @_Order_No,     
													             @ExtOrderNum                 = @_ExtOrderNum,     
													             @AuditNumber                 = @AuditNo,     
													             @Tax_Amount                  = 0,     
													             @ForeignTaxAmount            = 0,     
													             @Project                     = @_ProjectID,     
													             @Outstanding                 = 0,     
													             @ForeignOutstanding          = 0,    
													             @InvNumKey                   = 0,     
													             @RepID                       = 0,     
													             @LinkAccCode                 = 0,     
													             @TillID                      = 0,     
													             @UserName                    = 'Admin',     
													             @Reference2                  = '',  
			                                                     @SettlementTermsID           = 0, 
			                                                     @TxBranchID                  = @_BranchID, 
			                                                     @iMBPropertyID               = 0, 
			                                                     @iMBPortionID                = 0, 
			                                                     @iMBServiceID                = 0, 
			                                                     @iMBMeterID                  = 0, 
			                                                     @iMBPropertyPortionServiceID = 0, 
			                                                     @GLTaxAccountID              = 0, 
			                                                     @JCRepCost                   = 0, 
			                                                     @cLineUserFields             = ''

											UPDATE ztrewForCurRevalue 
											   SET RevDate      = GetDate(),
												   PostARRevID  = @R3, 
												   PostGLRevID1 = @R1, 
												   PostGLRevID2 = @R2 
											 WHERE ID = @_ID	
									   END 

									FETCH NEXT FROM aCursor INTO @_ID, @_PostARID, @_PostGLID1, @_PostGLID2
								END 
							CLOSE aCursor
							DEALLOCATE aCursor";

				#endregion
				
				// Replaces each tab with a space; the quoted literals inside the batch have no
				// tabs, so parameter values are not affected.
				sql = sql.Replace('\t', ' ');
				// For each row, both PostGL lines are re-posted via _bspPostGLTrans with Debit and
				// Credit swapped (Debit 0, Credit 90 becomes Debit 90, Credit 0) and the same
				// audit number, giving @R1 and @R2. The PostAR line then has Outstanding set to 0
				// and is re-posted through _bspPostARTrans, also swapped, with tax, rep, till and
				// the iMB ids all passed as 0, giving @R3. Finally RevDate and PostARRevID,
				// PostGLRevID1 and PostGLRevID2 are stored so the row is not picked up again.
				DatabaseContext.ExecuteCommandNonQuery(sql);

				// Applies to PostAR lines with ID 'ADJ', Reference LIKE 'FCR%', Outstanding 0 and
				// cAllocs NULL, joined to a different PostAR line with the same Reference. cAllocs
				// becomes I=<partner AutoIdx>;A=<Debit+Credit rounded to two decimals>;D=<partner
				// TxDate as yyyymmdd>;F=0. Style 102 gives yyyy.mm.dd and Replace removes the
				// dots. The cAllocs IS NULL test keeps earlier allocations untouched, but any
				// older unallocated matches are filled in too.
				sql = @"UPDATE P 
                           SET P.cAllocs = 'I='+Cast(R.AutoIdx as varchar(20)) + ';A=' + Convert(varchar, ROUND(P.Debit+P.Credit,2,0),128) + ';D=' + Replace(Convert (varchar(20), R.TxDate, 102),'.','') + ';F=0'
                        FROM PostAR P
                              INNER JOIN PostAR R
                                         ON R.Reference = P.Reference
                                            AND R.AutoIdx  <> P.AutoIdx
                        WHERE P.ID = 'ADJ'
                          AND P.Reference LIKE 'FCR%'
                          AND P.Outstanding  = 0
                          AND P.cAllocs IS NULL ";

				// Must come after the cursor batch, whose zeroing of PostAR Outstanding values is
				// what lets those lines meet the Outstanding = 0 condition.
				DatabaseContext.ExecuteCommandNonQuery(sql);

				// Reached only when both statements succeed; the success message follows the
				// commit.
				DatabaseContext.CommitTran();
				MessageBox.Show("Revaluation transactions successfully reversed.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch(Exception ex)
			{
				// Checked first because the exception may come after CommitTran, when there is
				// nothing left to roll back.
				if( DatabaseContext.IsTransactionPending )
					DatabaseContext.RollbackTran();
				// Because the transaction was rolled back, the ztrewForCurRevalue rows keep
				// RevDate NULL and the next Reverse click processes them again.
				MessageBox.Show("Errors have occurred in the Reversal of the transactions" + "\n" + "Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Releases designer components only on an explicit Dispose, then defers to Form.Dispose.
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
		/// Builds the caption, the disabled note box, the date picker and the button. It attaches
		/// cmdReverse_Click to the button and the culture handler to Load, and takes the icon from
		/// resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFCReverseRevaluationsDebtors));
			this.label58 = new System.Windows.Forms.Label();
			this.label138 = new System.Windows.Forms.TextBox();
			this.datTPDate = new System.Windows.Forms.DateTimePicker();
			this.cmdReverse = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label58
			// 
			this.label58.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label58.ForeColor = System.Drawing.Color.Black;
			this.label58.Location = new System.Drawing.Point(27, 28);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(91, 20);
			this.label58.TabIndex = 36;
			this.label58.Text = "Transaction Date";
			this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label138
			// 
			this.label138.Enabled = false;
			this.label138.ForeColor = System.Drawing.Color.Gray;
			this.label138.Location = new System.Drawing.Point(214, 233);
			this.label138.Name = "label138";
			this.label138.Size = new System.Drawing.Size(532, 20);
			this.label138.TabIndex = 34;
			this.label138.Text = "Please note - this reversal is global - any revaluations done on any branch for " +
				"the any date will be reversed";
			// 
			// datTPDate
			// 
			this.datTPDate.Location = new System.Drawing.Point(122, 28);
			this.datTPDate.Name = "datTPDate";
			this.datTPDate.Size = new System.Drawing.Size(128, 20);
			this.datTPDate.TabIndex = 33;
			// 
			// cmdReverse
			// 
			this.cmdReverse.Image = global::Utility_Module.Properties.Resources.Actions_view_refresh_icon_16x16;
			this.cmdReverse.Location = new System.Drawing.Point(256, 26);
			this.cmdReverse.Name = "cmdReverse";
			this.cmdReverse.Size = new System.Drawing.Size(74, 25);
			this.cmdReverse.TabIndex = 32;
			this.cmdReverse.Text = "Reverse";
			this.cmdReverse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdReverse.UseVisualStyleBackColor = true;
			this.cmdReverse.Click += new System.EventHandler(this.cmdReverse_Click);
			// 
			// frmFCReverseRevaluationsDebtors
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 581);
			this.Controls.Add(this.label58);
			this.Controls.Add(this.label138);
			this.Controls.Add(this.datTPDate);
			this.Controls.Add(this.cmdReverse);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmFCReverseRevaluationsDebtors";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Reverse Foreign Currency Revaluations - Debtors";
			this.Load += new System.EventHandler(this.frmFCReverseRevaluationsDebtors_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
