/*
 * Runs loyalty transactions for a Windows Forms caller. Each Process method builds a
 * SecurePostLoyalty or SecurePostCashOtherSale request and sends it. On failure it shows a message
 * box or a retry dialog, then returns whether it succeeded. Accepted responses are kept in the
 * four LoyaltyResult properties, which carry state between calls. Add value, redeem and
 * cash-other-sale take the member id, phone and email from LoyaltyBalanceResult, so a balance
 * inquiry is expected first. An add or cash-other-sale that fails after an accepted redemption
 * voids that redemption. LoadTermsAsync separately fetches the loyalty terms document from a JSON
 * web API and writes it to a local file.
 */
using Extensions;
using IxtaNia.Mobile.Requests;
using IxtaNia.Mobile.Responses;
using IxtaNia.WebApi;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IxtaNia.Mobile.Loyalty
{
   internal class LoyaltyApiController
   {
      private readonly CardReaderMgr CardReaderMgr;

      /// <summary>
      /// Set by an accepted add value or cash-other-sale, and cleared to null when either fails on
      /// its automatic two-attempt path.
      /// </summary>
      public LoyaltyResult LoyaltyAddValueResult { get; private set; }

      /// <summary>
      /// Set by ProcessBalanceInquiry, also when the member was not found. Its MemberId,
      /// MobilePhone and Email feed the later add, redeem and cash-other-sale requests, which fall
      /// back to null fields while it is null.
      /// </summary>
      public LoyaltyResult LoyaltyBalanceResult { get; private set; }

      /// <summary>
      /// Set only by an accepted enrollment. Nothing else in this class reads it.
      /// </summary>
      public LoyaltyResult LoyaltyEnrollResult { get; private set; }

      /// <summary>
      /// Set by an accepted redemption. While it is non-null, add value and cash-other-sale take
      /// their automatic two-attempt path, and the redemption is voided and cleared if they fail.
      /// </summary>
      public LoyaltyResult LoyaltyRedeemResult { get; private set; }

      private readonly WebApiController _webApiController;
      /// <summary>
      /// Read from application settings once per instance and used only as the post target of
      /// LoadTermsAsync.
      /// </summary>
      private readonly string LoadTermsUrl = Properties.Settings.Default.IxtaNia_Mobile_Loyalty_LoadTerms;

      /// <summary>
      /// Account id, SubId and MerchantPIN are copied from QuataTra.Parameters at construction and
      /// used only to build the LoadTermsRequest.
      /// </summary>
      private readonly string AccountId;
      private readonly string SubId;
      private readonly string MerchantPIN;

      /// <summary>
      /// When cardReaderMgr is null, a new manager is created and Init is called on it, so the
      /// field is never null after construction.
      /// </summary>
      public LoyaltyApiController(CardReaderMgr cardReaderMgr)
      {
         CardReaderMgr = cardReaderMgr;
         if (CardReaderMgr == null)
         {
            CardReaderMgr = new CardReaderMgr();
            CardReaderMgr.Init();
         }
         _webApiController = new WebApiController();

         AccountId = QuataTra.Parameters.ATSID;
         SubId = QuataTra.Parameters.GALVEFENSubID;
         MerchantPIN = QuataTra.Parameters.MerchantPIN;
      }

      /// <summary>
      /// Sends a LOYALTYADD for amount, formatted with two decimals, and returns false when the add
      /// was declined or could not be sent. With autoRetry or a pending redemption it makes up to
      /// two attempts without asking the user. Otherwise a transport error shows TransErrorDlg, and
      /// a Retry answer rebuilds and resends the request. Owner must be a Form, because it is cast
      /// to read its Text for the captions.
      /// </summary>
      public bool ProcessAddValue(System.Windows.Forms.IWin32Window owner, decimal amount, string merchantOrderNumber, bool autoRetry = false)
      {
         bool result = true;
         bool retryTrans;
         do
         {
            retryTrans = false;
            // The request is rebuilt on every pass of the outer loop, so a dialog retry sends a
            // fresh object.
            SecurePostLoyalty loyalty = new SecurePostLoyalty()
            {
               Amount = $"{amount:0.00}",
               LoyaltyNumber = LoyaltyBalanceResult?.MemberId,
               MobilePhone = LoyaltyBalanceResult?.MobilePhone,
               Email = LoyaltyBalanceResult?.Email,
               MerchantOrderNumber = merchantOrderNumber
            };
            // A pending redemption forces the automatic path even when autoRetry is false.
            if (autoRetry || (LoyaltyRedeemResult != null))
            {
               // Starting at 2 with a pre-decrement test gives at most two attempts. After the
               // first, --retryCount is 1 and the loop repeats; after the second it is 0 and the
               // loop stops.
               int retryCount = 2;
               bool success = false;
               string errMessage = string.Empty;

               do
               {
                  // The same request object is resent on the second attempt.
                  bool resp = loyalty.ProcessAdd();
                  if (resp && loyalty.Result != null)
                  {
                     if (loyalty.Result.Accepted)
                     {
                        LoyaltyAddValueResult = new LoyaltyResult(loyalty);
                        success = true;
                     }
                     else
                     {
                        // errMessage keeps the most recent reason seen, either a decline reason or
                        // LastError, and that reason is the one shown after the attempts end.
                        errMessage = loyalty.Result.DeclineReason;
                     }
                  }
                  else if (!string.IsNullOrEmpty(loyalty.LastError))
                  {
                     errMessage = loyalty.LastError;
                  }

                  if (success)
                  {
                     break;
                  }

               } while (--retryCount > 0);

               if (!success && !string.IsNullOrEmpty(errMessage))
               {
                  System.Windows.Forms.MessageBox.Show(owner: owner,
                                                       text: $"Unable to process the loyalty add ({errMessage}).",
                                                       caption: $"{((System.Windows.Forms.Form)owner).Text} Error",
                                                       buttons: System.Windows.Forms.MessageBoxButtons.OK,
                                                       icon: System.Windows.Forms.MessageBoxIcon.Error);

                  // A redemption accepted earlier is voided through SecurePostCC with its
                  // HistoryId and OrderId when the add fails. Clearing LoyaltyRedeemResult
                  // afterwards stops it from being voided again or forcing the automatic path on
                  // the next call.
                  if (LoyaltyRedeemResult != null)
                  {
                     SecurePostCC cc = new SecurePostCC();
                     cc.ProcessVoid(LoyaltyRedeemResult.HistoryId, LoyaltyRedeemResult.OrderId);
                     LoyaltyRedeemResult = null;
                  }
                  LoyaltyAddValueResult = null;
                  result = false;
               }
            }
            else
            {
               // Manual path: a decline shows its reason and returns false without retrying. Only
               // a send failure that set LastError offers Retry.
               if (loyalty.ProcessAdd() && loyalty.Result != null)
               {
                  if (loyalty.Result.Accepted)
                  {
                     LoyaltyAddValueResult = new LoyaltyResult(loyalty);
                  }
                  else
                  {
                     System.Windows.Forms.MessageBox.Show(owner: owner,
                                                          text: $"Unable to process the loyalty add ({loyalty.Result.DeclineReason}).",
                                                          caption: $"{((System.Windows.Forms.Form)owner).Text} Error",
                                                          buttons: System.Windows.Forms.MessageBoxButtons.OK,
                                                          icon: System.Windows.Forms.MessageBoxIcon.Error);
                     result = false;
                  }
               }
               else if (!string.IsNullOrEmpty(loyalty.LastError))
               {
                  TransErrorDlg transErrorDlg = new TransErrorDlg($"{((System.Windows.Forms.Form)owner).Text} Error", loyalty.LastError);
                  // Retry loops back and rebuilds the request. Any other answer ends the loop with
                  // false.
                  if (transErrorDlg.ShowDialog(owner) == System.Windows.Forms.DialogResult.Retry)
                  {
                     retryTrans = true;
                  }
                  else
                  {
                     result = false;
                  }
               }
            }

         } while (retryTrans);

         return result;
      }

      /// <summary>
      /// Looks up a member by number, phone or email and returns true on success. The out
      /// memberLoyaltyNumber receives the response's MemberId, or an empty string when it has none
      /// or the lookup failed. A send failure offers Retry, which resends the same request object.
      /// </summary>
      public bool ProcessBalanceInquiry(System.Windows.Forms.IWin32Window owner, string loyaltyNumber, string mobilePhone, string email, string subtotal,
                                        out string memberLoyaltyNumber)
      {
         bool result = true;
         memberLoyaltyNumber = string.Empty;

         SecurePostLoyalty loyalty = new SecurePostLoyalty()
         {
            LoyaltyNumber = loyaltyNumber,
            MobilePhone = mobilePhone,
            Email = email
         };

         // Example: subtotal "12.5" is stored as "12.50" and later posted in cents as
         // transactionamount 1250. A subtotal of "0", an empty string or text leaves Amount unset.
         if (decimal.TryParse(subtotal, out decimal amount) &&
             amount > 0)
         {
            loyalty.Amount = amount.ToString("0.00");
         }

         bool retryTrans;
         do
         {
            retryTrans = false;

            if (loyalty.ProcessBalanceInquiry() && loyalty.Result != null)
            {
               // "Member Not Found" is handled like acceptance: no error is shown,
               // LoyaltyBalanceResult is replaced and true is returned.
               if (loyalty.Result.Accepted || loyalty.Result.DeclineReason == "Member Not Found")
               {
                  LoyaltyBalanceResult = new LoyaltyResult(loyalty);
                  memberLoyaltyNumber = (!string.IsNullOrEmpty(LoyaltyBalanceResult.MemberId)) ? LoyaltyBalanceResult.MemberId : string.Empty;
               }
               else
               {
                  System.Windows.Forms.MessageBox.Show($"Unable to process the loyalty member lookup. ({loyalty.Result.DeclineReason})",
                                                       ((System.Windows.Forms.Form)owner).Text,
                                                       System.Windows.Forms.MessageBoxButtons.OK,
                                                       System.Windows.Forms.MessageBoxIcon.Error);
                  result = false;
               }
            }
            else if (!string.IsNullOrEmpty(loyalty.LastError))
            {
               // Retry resends the same request object. Any other answer returns false.
               TransErrorDlg transErrorDlg = new TransErrorDlg($"{((System.Windows.Forms.Form)owner).Text} Error", loyalty.LastError);
               if (transErrorDlg.ShowDialog(owner) == System.Windows.Forms.DialogResult.Retry)
               {
                  retryTrans = true;
               }
               else
               {
                  result = false;
               }
            }

         } while (retryTrans);

         return result;
      }

      /// <summary>
      /// Asks for a points estimate by sending LOYALTYBALANCE with POINTESTIMATE=1 and no member
      /// fields set. Returns (success, POTENTIALPOINTS, POTENTIALRATE) from the accepted response,
      /// and both strings stay empty on any failure. Retry handling matches ProcessBalanceInquiry.
      /// </summary>
      public Tuple<bool, string, string> ProcessLoyaltyEstimate(System.Windows.Forms.IWin32Window owner, string subtotal)
      {
         bool result = true;
         string potentialPoints = string.Empty;
         string potentialRate = string.Empty;

         SecurePostLoyalty loyalty = new SecurePostLoyalty()
         {
            PointEstimate = true
         };

         if (decimal.TryParse(subtotal, out decimal amount) &&
             amount > 0)
         {
            loyalty.Amount = amount.ToString("0.00");
         }

         bool retryTrans;
         do
         {
            retryTrans = false;

            if (loyalty.ProcessBalanceInquiry() && loyalty.Result != null)
            {
               if (loyalty.Result.Accepted)
               {
                  potentialPoints = loyalty.Result["POTENTIALPOINTS"];
                  potentialRate = loyalty.Result["POTENTIALRATE"];
               }
               else
               {
                  System.Windows.Forms.MessageBox.Show($"Unable to process the loyalty estimate. ({loyalty.Result.DeclineReason})",
                                                       ((System.Windows.Forms.Form)owner).Text,
                                                       System.Windows.Forms.MessageBoxButtons.OK,
                                                       System.Windows.Forms.MessageBoxIcon.Error);
                  result = false;
               }
            }
            else if (!string.IsNullOrEmpty(loyalty.LastError))
            {
               TransErrorDlg transErrorDlg = new TransErrorDlg($"{((System.Windows.Forms.Form)owner).Text} Error", loyalty.LastError);
               if (transErrorDlg.ShowDialog(owner) == System.Windows.Forms.DialogResult.Retry)
               {
                  retryTrans = true;
               }
               else
               {
                  result = false;
               }
            }
         } while (retryTrans);

         return new Tuple<bool, string, string>(result, potentialPoints, potentialRate);
      }

      /// <summary>
      /// Posts a cash-other-sale with the member data from LoyaltyBalanceResult and stores an
      /// accepted response in LoyaltyAddValueResult, as ProcessAddValue does.
      /// </summary>
      public bool ProcessCashOtherSale(System.Windows.Forms.IWin32Window owner, decimal amount, string merchantOrderNumber, bool autoRetry = false)
      {
         bool result = true;

         SecurePostCashOtherSale cashOtherSale = new SecurePostCashOtherSale()
         {
            MobilePhone = LoyaltyBalanceResult?.MobilePhone,
            LoyaltyNumber = LoyaltyBalanceResult?.MemberId,
            Amount = $"{amount:0.00}",
            AccountName = LoyaltyBalanceResult?.AcctName,
            Email = LoyaltyBalanceResult?.Email,
            MerchantOrderNumber = merchantOrderNumber
         };

         // The sale is sent only on the automatic path, meaning autoRetry or a pending redemption.
         // The two-attempt loop, the error message and the void of the redemption mirror
         // ProcessAddValue.
         if (autoRetry || (LoyaltyRedeemResult != null))
         {
            int retryCount = 2;
            bool success = false;
            string errMessage = string.Empty;

            do
            {
               // A fresh SecurePostUIResult is passed by ref on each attempt, and its returned
               // contents are not read here.
               SecurePostUIResult cos = new SecurePostUIResult();
               bool status = cashOtherSale.ProcessCashOtherSale(ref cos);
               if (status && cashOtherSale.Result != null)
               {
                  if (cashOtherSale.Result.Accepted)
                  {
                     LoyaltyAddValueResult = new LoyaltyResult(cashOtherSale);
                     success = true;
                  }
                  else
                  {
                     errMessage = cashOtherSale.Result.DeclineReason;
                  }
               }
               else if (!string.IsNullOrEmpty(cashOtherSale.LastError))
               {
                  errMessage = cashOtherSale.LastError;
               }

               if (success)
               {
                  break;
               }
            } while (--retryCount > 0);

            if (!success && !string.IsNullOrEmpty(errMessage))
            {
               System.Windows.Forms.MessageBox.Show(owner: owner,
                                                    text: $"Unable to process the CashOtherSale ({errMessage}).",
                                                    caption: $"{((System.Windows.Forms.Form)owner).Text} Error",
                                                    buttons: System.Windows.Forms.MessageBoxButtons.OK,
                                                    icon: System.Windows.Forms.MessageBoxIcon.Error);

               if (LoyaltyRedeemResult != null)
               {
                  SecurePostCC cc = new SecurePostCC();
                  cc.ProcessVoid(LoyaltyRedeemResult.HistoryId, LoyaltyRedeemResult.OrderId);
                  LoyaltyRedeemResult = null;
               }
               LoyaltyAddValueResult = null;
               result = false;
            }
         }
         return result;
      }

      /// <summary>
      /// Enrolls a member with the given name, phone, email and customer type, plus the billing
      /// address from QuataTra.Parameters, and returns the new MemberId through
      /// memberLoyaltyNumber. A decline shows its reason and returns false. A send failure offers
      /// Retry, which resends the same request object.
      /// </summary>
      public bool ProcessEnroll(System.Windows.Forms.IWin32Window owner,
                                MerchantTerms merchantTerms,
                                string accountName,
                                string mobilePhone,
                                string email,
                                string customerType,
                                bool IDChecked,
                                out string memberLoyaltyNumber)
      {
         bool result = true;
         memberLoyaltyNumber = string.Empty;

         var loyalty = new SecurePostLoyalty()
         {
            AccountName = accountName,
            MobilePhone = mobilePhone,
            Email = email,
            BillAddr1 = QuataTra.Parameters.BillAddr1,
            BillAddr2 = QuataTra.Parameters.BillAddr2,
            BillCity = QuataTra.Parameters.BillCity,
            BillState = QuataTra.Parameters.BillState,
            BillZip = QuataTra.Parameters.BillZip
         };
         loyalty.CustomerType = customerType;

         // When IDChecked is false, the idverifiedflag property stays unset.
         if (IDChecked)
         {
            loyalty.IDVerifiedFlag = "1";
         }

         // The terms id and date are attached only when terms were loaded, the server asked for
         // updated terms, and LoyaltyTermsAgreedDate is not the default DateTime. The date sent is
         // the agreed date, not the date the server returned.
         if (merchantTerms != null &&
             merchantTerms.NeedUpdatedLoyaltyTerms)
         {
            if (merchantTerms.LoyaltyTermsAgreedDate != default(DateTime))
            {
               loyalty.LoyaltyTermsId = merchantTerms.LoyaltyTermsId;
               loyalty.LoyaltyTermsDate = merchantTerms.LoyaltyTermsAgreedDate;
            }
         }

         bool retryTrans;
         do
         {
            retryTrans = false;

            if (loyalty.ProcessEnroll() && loyalty.Result != null)
            {
               if (loyalty.Result.Accepted)
               {
                  LoyaltyEnrollResult = new LoyaltyResult(loyalty);
                  memberLoyaltyNumber = (!string.IsNullOrEmpty(LoyaltyEnrollResult.MemberId)) ? LoyaltyEnrollResult.MemberId : string.Empty;
               }
               else
               {
                  System.Windows.Forms.MessageBox.Show($"Unable to process the loyalty enrollment. ({loyalty.Result.DeclineReason})",
                                                       ((System.Windows.Forms.Form)owner).Text,
                                                       System.Windows.Forms.MessageBoxButtons.OK,
                                                       System.Windows.Forms.MessageBoxIcon.Error);
                  result = false;
               }
            }
            else if (!string.IsNullOrEmpty(loyalty.LastError))
            {
               TransErrorDlg transErrorDlg = new TransErrorDlg($"{((System.Windows.Forms.Form)owner).Text} Error", loyalty.LastError);
               if (transErrorDlg.ShowDialog(owner) == System.Windows.Forms.DialogResult.Retry)
               {
                  retryTrans = true;
               }
               else
               {
                  result = false;
               }
            }

         } while (retryTrans);

         return result;
      }

      /// <summary>
      /// Redeems against the member from LoyaltyBalanceResult for subtotal, optionally with a
      /// redemption amount and a service product. An accepted response is kept in
      /// LoyaltyRedeemResult, which sends a following ProcessAddValue or ProcessCashOtherSale down
      /// its automatic path. The request is sent once: a decline returns false, Retry in the error
      /// dialog returns false with abort false, and any other answer sets abort while result stays
      /// true.
      /// </summary>
      public bool ProcessRedeem(System.Windows.Forms.IWin32Window owner,
                                decimal subtotal,
                                string merchantOrderNumber,
                                out bool abort,
                                decimal redemptionAmount = 0,
                                string serviceProductId = null)
      {
         bool result = true;
         abort = false;

         // A redemptionAmount of 0 or less becomes an empty string, which TryAddPostParamAmount
         // skips. A value of 5 becomes "5.00" and is posted as 500.
         var loyalty = new SecurePostLoyalty()
         {
            Amount = $"{subtotal:0.00}",
            RedemptionAmount = (redemptionAmount > 0) ? $"{redemptionAmount:0.00}" : string.Empty,
            MobilePhone = LoyaltyBalanceResult?.MobilePhone,
            LoyaltyNumber = LoyaltyBalanceResult?.MemberId,
            ServiceProductId = serviceProductId,
            MerchantOrderNumber = merchantOrderNumber
         };

         if (loyalty.ProcessRedeem() && loyalty.Result != null)
         {
            if (loyalty.Result.Accepted)
            {
               LoyaltyRedeemResult = new LoyaltyResult(loyalty);
            }
            else
            {
               System.Windows.Forms.MessageBox.Show(owner: owner,
                                                    text: $"Unable to process the loyalty redemption ({loyalty.Result.DeclineReason}).",
                                                    caption: $"{((System.Windows.Forms.Form)owner).Text} Error",
                                                    buttons: System.Windows.Forms.MessageBoxButtons.OK,
                                                    icon: System.Windows.Forms.MessageBoxIcon.Error);
               result = false;
            }
         }
         else if (!string.IsNullOrEmpty(loyalty.LastError))
         {
            TransErrorDlg transErrorDlg = new TransErrorDlg($"{((System.Windows.Forms.Form)owner).Text} Error", loyalty.LastError);
            if (transErrorDlg.ShowDialog(owner) == System.Windows.Forms.DialogResult.Retry)
            {
               result = false;
            }
            else
            {
               abort = true;
            }
         }

         return result;
      }

      /// <summary>
      /// Removes old terms documents, then posts a LoadTermsRequest as JSON to LoadTermsUrl. On
      /// status 0 it returns MerchantTerms built from the response, with the document decoded from
      /// base64 into LoyaltyUtil.LoyaltyTermsFile. Any other status fails with the server's
      /// message. A missing payload, response or parse result, or any exception, ends in the
      /// generic failure at the bottom.
      /// </summary>
      public async Task<WebApiResult<MerchantTerms>> LoadTermsAsync(string loyaltyNumber, string mobilePhone, string email,string fileType)
      {
         LoyaltyUtil.CleanupOldLoyaltyTermsDocs();

         try
         {
            var request = new LoadTermsRequest(AccountId, SubId, MerchantPIN, loyaltyNumber, mobilePhone, email, fileType);

            if (request != null)
            {
               string payLoad = request.ToJson();
               // The payload is logged before the post with the merchant PIN replaced by its
               // masked form.
               if (!string.IsNullOrEmpty(payLoad))
               {
                  // post merchant terms request in a non-blocking fashion
                  LogRequest("LoadTermsAsync", LoadTermsUrl, payLoad.Replace(request.merchantPin, SecurePostUIResult.Masked(request.merchantPin, false)));
                  // Because of ConfigureAwait(false), the code after each await may run on a
                  // thread-pool thread. It only logs, parses and writes the file, and touches no
                  // controls.
                  var response = await _webApiController.ExecutePostAsync(payLoad, LoadTermsUrl, null).ConfigureAwait(continueOnCapturedContext: false);
                  if (response != null)
                  {
                     string responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                     LogResponse("LoadTermsAsync", responseString);

                     var loadTerms = new LoadTermsResponse().FromJson<LoadTermsResponse>(responseString);
                     if (loadTerms != null)
                     {
                        // Status 0 is the only success value checked. Every other status returns
                        // the server's message as the failure text.
                        if(loadTerms.status == 0)
                           {
                            // NeedUpdatedLoyaltyTerms is true only for the exact string "1". The
                            // raw base64 is kept in LoyaltyTermsData as well as being written to
                            // disk.
                            MerchantTerms newTerms = new MerchantTerms()
                            {
                               EmailBody = loadTerms.info.emailbody,
                               EmailSubject = loadTerms.info.emailsubject,
                               LoyaltyTermsData = loadTerms.info.filecontent,
                               LoyaltyTermsId = loadTerms.info.loyaltytermsid,
                               NeedUpdatedLoyaltyTerms = (loadTerms.info.needupdatedloyaltyterms == "1")
                            };

                            // An unparseable date leaves LoyaltyTermsDate unassigned.
                            if (DateTime.TryParse(loadTerms.info.loyaltytermsdate, out DateTime ts))
                            {
                               newTerms.LoyaltyTermsDate = ts;
                            }

                            // WriteAllBytes replaces any existing file. Invalid base64 makes
                            // Convert.FromBase64String throw a FormatException, which the catch
                            // below turns into the generic failure.
                            File.WriteAllBytes(LoyaltyUtil.LoyaltyTermsFile, Convert.FromBase64String(loadTerms.info.filecontent));

                            // LoyaltyTermsFile is set only after confirming the file is present on
                            // disk.
                            if (File.Exists(LoyaltyUtil.LoyaltyTermsFile))
                            {
                              newTerms.LoyaltyTermsFile = LoyaltyUtil.LoyaltyTermsFile;
                            }
                            return WebApiResult.Ok(newTerms, loadTerms.message);
                           }
                           return WebApiResult.Fail<MerchantTerms>(loadTerms.message);
                     }
                     else
                     {
                        Logger.Error("LoyaltyApiController::LoadTermsAsync: Unable to parse LoadTermsResponse!");
                     }
                  }
                  else
                  {
                     Logger.Error("LoyaltyApiController::LoadTermsAsync: Unable to obtain HttpResponseMessage!");
                  }
               }
            }
            else
            {
               Logger.Error("LoyaltyApiController::LoadTermsAsync: Unable to create LoadTermsRequest!");
            }
         }
         catch (Exception e)
         {
            Logger.Error($"LoyaltyApiController::LoadTermsAsync:: Exception: {e.Message}");
         }

         return WebApiResult.Fail<MerchantTerms>("An error occurred retrieving Loyalty terms");
      }

      /// <summary>
      /// Logs under the label "method:url" with the payload as the body. LogResponse uses the label
      /// "method:Response" instead.
      /// </summary>
      private void LogRequest(string method, string url, string payload)
      {
         Logger.LogMultiline($"{method}:{url}", payload);
      }

      private void LogResponse(string method, string payload)
      {
         Logger.LogMultiline($"{method}:Response", payload);
      }
   }
}
