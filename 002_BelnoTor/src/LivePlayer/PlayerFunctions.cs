/*
 * Reads and updates a live user's subscription state in Firestore. getProductionDuration finds the
 * user's subscribed product through a boolean field named after a unique id, then returns that
 * product's highest-priority UserProducts entry. userValidityCheck decides whether the
 * subscription is current. It compares the user's stored validity period with the institute's open
 * ValidityLog entry, and when that test passes it checks today against the period and consults
 * Admins and the institute's RecentStudyLog. Along the way it rewrites validity log, recent study,
 * subscribed product and day-counter documents. The two methods share no state, and each gets its
 * FirestoreDb as an argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Google.Cloud.Firestore;
using System.Timers;
using System.Windows.Forms;
using BelnoTor.LivePlayer.Model;
using AbstractDAL.NewLivePlayer;
using AbstractDAL.NewLivePlayer.Model;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using UserDetails = BelnoTor.LivePlayer.Model.UserDetails;
using UserProduct = BelnoTor.LivePlayer.Model.UserProduct;

namespace BelnoTor.LivePlayer
{
    /// <summary>
    /// Has no fields, so each method depends only on its arguments and on what it reads from
    /// Firestore.
    /// </summary>
    public class PlayerFunctions
    {
        ///<summary>
        ///This function gets production duration 
        /// </summary>
        /// <returns>Returns the productionduration object</returns>
        public async Task<UserProduct> getProductionDuration(FirestoreDb db,string liveUniqueId, string uniqueId, string userType)
        {
            // Starts from a default-constructed UserProduct. Callers get that object back when no
            // subscribed product matches or when the match has no UserProducts documents.
            UserProduct userProduct = new UserProduct();
            // Subscribed product documents carry a boolean field whose name is the unique id
            // itself. WhereEqualTo(uniqueId, true) therefore filters on a field named by the
            // argument's value: for uniqueId "p1", only documents with p1 == true match. Limit(1)
            // keeps just the first match.
            Query subscribedProductQuery = db.Collection("Liveusers").Document(liveUniqueId).Collection("SubscribedProducts").WhereEqualTo(uniqueId, true);
            QuerySnapshot subscribedProductQuerySnap = await subscribedProductQuery.Limit(1).GetSnapshotAsync();            

            // A count of zero means the user has no matching subscribed product, and the default
            // object is returned unchanged.
            if(subscribedProductQuerySnap.Count > 0)
            {
                DocumentSnapshot subscribedProductDocSnap = subscribedProductQuerySnap.Documents[0];
                // Sorting by Priority descending puts the highest-priority user product first.
                // Firestore ordering leaves out documents that lack a Priority field, so those are
                // never chosen.
                Query userProductQuery = subscribedProductDocSnap.Reference.Collection("UserProducts").OrderByDescending("Priority");
                QuerySnapshot userProductQuerySnap = await userProductQuery.GetSnapshotAsync();

                // Only the first document is converted before the loop breaks, so just the
                // top-priority entry replaces the default.
                foreach(DocumentSnapshot userproductDocumentSnapshot in userProductQuerySnap.Documents)
                {
                    userProduct = userproductDocumentSnapshot.ConvertTo<UserProduct>();
                    break;
                }
            }
            return userProduct;
        }
        /// <summary>
        /// This function is to find user validation 
        /// </summary>
        public async Task<bool> userValidityCheck(FirestoreDb db,  LiveUser liveUser, string userType,UserDetails userObj,  string errorMessage)
        {
            // Starts false and becomes true only on paths below that find today inside an open
            // validity period, or that find the user in Admins. Every other path returns false.
            bool isValid = false;            
            // Becomes true only when an open validity log was found and the user's stored start
            // date is later than that log's ExpiryDate. It gates the whole period check further
            // down; while it stays false the method ends with "Subscription expired!".
            bool startExpDateUpdated = false;
            // A user with no ValidityLog on record fails at once, before any Firestore read.
            if (liveUser.ValidityLog == null)
            {
                errorMessage = "Subscription expired!";                
            }
            else
            {
                // Nullable. When it is null, the comparison further down is false, nothing is
                // rewritten and the check fails.
                DateTime? oldStartDateVal = liveUser.ValidityLog.StartValidity;
                string keyVal = null;
                // Searches liveUser's institute for any ValidityLog document not yet flagged as
                // expired, keeping only its id. A null keyVal afterwards means there is no open
                // validity period there.
                QuerySnapshot validityLogQuerySnap = await db.Collection("Institutes").Document(liveUser.InstituteId).Collection("ValidityLog").WhereEqualTo("HasExpired", false).Limit(1).GetSnapshotAsync();
                foreach (DocumentSnapshot docSnap in validityLogQuerySnap.Documents)
                {
                    keyVal = docSnap.Id;
                    break;
                }

                if (keyVal != null)
                {
                    // Repeats the search under userObj's institute, which may differ from
                    // liveUser's. If this search finds nothing, keyVal keeps the id from the first
                    // query and is still used as a document id under userObj's institute.
                    QuerySnapshot newValidityLogQuerySnap = await db.Collection("Institutes").Document(userObj.InstituteId).Collection("ValidityLog").WhereEqualTo("HasExpired", false).Limit(1).GetSnapshotAsync();
                    foreach (DocumentSnapshot docSnap in newValidityLogQuerySnap.Documents)
                    {
                        keyVal = docSnap.Id;
                        break;
                    }

                    DocumentReference newValidityLogKeyRef = db.Collection("Institutes").Document(userObj.InstituteId).Collection("ValidityLog").Document(keyVal);
                    DocumentSnapshot newValidityLogKeyDocSnap = await newValidityLogKeyRef.GetSnapshotAsync();
                    // This is the log's ExpiryDate, the value that the user's stored start date is
                    // compared against.
                    DateTime? newStartDateTime = newValidityLogKeyDocSnap.GetValue<DateTime?>("ExpiryDate");

                    // Without the institute's log document the comparison is skipped, the flag
                    // stays false and the check fails.
                    if (newValidityLogKeyDocSnap.Exists)
                    {
                        // This is a lifted comparison of two nullable DateTimes. It is true only
                        // when both have values and the user's stored start is later: a start on
                        // day 10 against an expiry on day 5 passes, and a null on either side
                        // fails.
                        if(oldStartDateVal > newStartDateTime)
                        {
                            DocumentSnapshot subscribedProductDocSnap = null;
                            // Finds the user's subscribed product through the boolean field named
                            // after userObj.UniqueId, the same way getProductionDuration does, but
                            // under liveUser.Id.
                            QuerySnapshot subscribedProductQuerySnap = await db.Collection("Liveusers").Document(liveUser.Id).Collection("SubscribedProducts").WhereEqualTo(userObj.UniqueId, true).Limit(1).GetSnapshotAsync();

                            if (subscribedProductQuerySnap.Count > 0)
                            {
                                subscribedProductDocSnap = subscribedProductQuerySnap.Documents[0];
                                // Reference.Parent.Parent climbs from the subscribed product
                                // document to the Liveusers/{id} document. The result is
                                // Liveusers/{id}/Categories/{RefData}, with RefData read from the
                                // subscribed product itself.
                                DocumentReference categoryRef = subscribedProductDocSnap.Reference.Parent.Parent.Collection("Categories").Document(subscribedProductDocSnap.GetValue<string>("RefData"));
                                DocumentSnapshot categoryDocSnap = await categoryRef.GetSnapshotAsync();

                                // Climbs the same way from the category to the Liveusers document,
                                // giving that user's RecentStudyLog entry keyed by the category
                                // id.
                                DocumentReference rslRef = categoryDocSnap.Reference.Parent.Parent.Collection("RecentStudyLog").Document(categoryDocSnap.Id);
                                DocumentSnapshot rslDocSnap = await rslRef.GetSnapshotAsync();

                                // The two writes below happen only when the user has a recent
                                // study entry for this category. Without it, the branch still sets
                                // startExpDateUpdated.
                                if (rslDocSnap.Exists)
                                {
                                    DocumentReference rslKUDocRef = db.Collection("Institutes").Document(userObj.InstituteId).Collection("ValidityLog").Document(keyVal);
                                    DocumentSnapshot rslKUDocRefDocSnap = await rslKUDocRef.GetSnapshotAsync();

                                    // Moves the institute validity log's ExpiryDate to the user's
                                    // stored start date, which the test above found to be the
                                    // later of the two.
                                    System.Collections.Generic.Dictionary<string, object> newValidityLogKeyUpdates = new System.Collections.Generic.Dictionary<string, object>
                                    {
                                        {"ExpiryDate",oldStartDateVal }
                                    };

                                    // UpdateAsync patches only the listed field and leaves the
                                    // rest of the validity log as it is.
                                    WriteResult updateDateRef = await rslKUDocRef.UpdateAsync(newValidityLogKeyUpdates);

                                    // Copies userObj's product reference and study state onto the
                                    // subscribed product. The field named userObj.UniqueId is
                                    // written as true again, so the lookup queries keep finding
                                    // this document. Both timestamps are the current UTC time.
                                    System.Collections.Generic.Dictionary<string, object> subscribedProductUpdates = new System.Collections.Generic.Dictionary<string, object>
                                    {
                                        {"RefId", userObj.ProductRefId },
                                        {"RefData", userObj.RefData },
                                        {"RefType",userObj.RefType },
                                        {"IsCustomerData",userObj.IsCustomerData },
                                        {"NotificationReadTime", DateTime.Now.ToUniversalTime() },
                                        {"Source", userObj.Source },
                                        {userObj.UniqueId,true },
                                        {"HasCompletedStudy",userObj.HasCompletedStudy },
                                        {"CompletedTime",DateTime.Now.ToUniversalTime() }
                                    };
                                    WriteResult subUpdateRef = await subscribedProductDocSnap.Reference.UpdateAsync(subscribedProductUpdates);
                                }                               
                            }
                            // Set once the expiry comparison passes, whether or not a subscribed
                            // product or recent study entry was found and written.
                            startExpDateUpdated = true;
                        }
                    }
                }

                // Everything from here runs against userObj's institute and reads the validity log
                // that may just have been rewritten.
                if (startExpDateUpdated)
                {
                    // Looks up the open validity log again; if none is found, keyVal keeps its
                    // earlier value.
                    validityLogQuerySnap = await db.Collection("Institutes").Document(userObj.InstituteId).Collection("ValidityLog").WhereEqualTo("HasExpired", false).Limit(1).GetSnapshotAsync();
                    foreach (DocumentSnapshot docSnap in validityLogQuerySnap.Documents)
                    {
                        keyVal = docSnap.Id;
                        break;
                    }

                    DocumentReference validityLogKeyRef = db.Collection("Institutes").Document(userObj.InstituteId).Collection("ValidityLog").Document(keyVal);
                    DocumentSnapshot validityLogKeyDocSnap = await validityLogKeyRef.GetSnapshotAsync();

                    if (validityLogKeyDocSnap.Exists)
                    {
                        // Every date test below compares against this single UTC instant.
                        DateTime currentDate = DateTime.UtcNow;
                        DateTime startValidity = validityLogKeyDocSnap.GetValue<DateTime>("StartDate");
                        DateTime endValidity = validityLogKeyDocSnap.GetValue<DateTime>("ExpiryDate");
                        bool hasExpired = validityLogKeyDocSnap.GetValue<bool>("HasExpired");

                        // Counts fractional days since the period started; a start 2.5 days before
                        // now gives 2.5, and a start in the future gives a negative value. This is
                        // the figure later compared with and written as TotalNoOfDays.
                        double noOfDays = (currentDate - startValidity).TotalDays;
                        // Captures the period as read from the validity log. It feeds the
                        // out-of-range messages and the later rewrites of recent study entries.
                        LiveUser.Validity validityLog = new LiveUser.Validity();
                        validityLog.StartValidity = startValidity;
                        validityLog.EndValidity = endValidity;
                        validityLog.HasExpired = hasExpired;

                        if (hasExpired == false)
                        {
                            // Both ends are inclusive: the period is current when now lies between
                            // StartDate and ExpiryDate.
                            if (startValidity <= currentDate && endValidity >= currentDate)
                            {
                                // Any Admins document for this user id and institute makes the
                                // result valid. The recent study checks that follow still run and
                                // can still write documents.
                                QuerySnapshot librarianUserQuerySnap = await db.Collection("Admins").WhereEqualTo("UserId", userObj.Id).WhereEqualTo("InstituteId", userObj.InstituteId).GetSnapshotAsync();
                                foreach (DocumentSnapshot librarianDocSnap in librarianUserQuerySnap.Documents)
                                {
                                    isValid = true;
                                    break;
                                }

                                // Takes the institute's RecentStudyLog document with the latest
                                // ExpiryDate; its id drives the branch below.
                                QuerySnapshot recentStudyQuerySnap = await db.Collection("Institutes").Document(userObj.InstituteId).Collection("RecentStudyLog").OrderByDescending("ExpiryDate").Limit(1).GetSnapshotAsync();
                                string recentStudyLogKeyVal = null;

                                foreach (DocumentSnapshot recentStudyLogDocSnap in recentStudyQuerySnap.Documents)
                                {
                                    recentStudyLogKeyVal = recentStudyLogDocSnap.Id;
                                    break;
                                }

                                DocumentReference recentStudyLogKeyRef = db.Collection("Institutes").Document(userObj.InstituteId).Collection("RecentStudyLog").Document(recentStudyLogKeyVal);
                                DocumentSnapshot recentStudyLogKeyDocSnap = await recentStudyLogKeyRef.GetSnapshotAsync();

                                // If the latest entry's document is missing, nothing below runs,
                                // and only the admin check decides the result.
                                if (recentStudyLogKeyDocSnap.Exists)
                                {
                                    DateTime rslExpiryDate = recentStudyLogKeyDocSnap.GetValue<DateTime>("ExpiryDate");
                                    // An entry still in date leaves the result valid, and advances
                                    // the day counter when the counter lags.
                                    if (rslExpiryDate >= currentDate)
                                    {
                                        // The running day counter is stored on the institute
                                        // document itself.
                                        DocumentReference totalNoOfDaysRef = db.Collection("Institutes").Document(userObj.InstituteId);
                                        DocumentSnapshot totalNoOfDaysRefDocSnap = await totalNoOfDaysRef.GetSnapshotAsync();

                                        if (totalNoOfDaysRefDocSnap.Exists)
                                        {
                                            // A missing TotalNoOfDays field counts as 0.
                                            int totalNoOfDays = totalNoOfDaysRefDocSnap.ContainsField("TotalNoOfDays") ? totalNoOfDaysRefDocSnap.GetValue<int>("TotalNoOfDays") : 0;
                                            isValid = true;
                                            // Compares the stored whole days with the fractional
                                            // elapsed days. A stored 7 against 7.4 elapsed
                                            // triggers both writes; a stored 8 against 7.4 writes
                                            // nothing.
                                            if (totalNoOfDays < noOfDays)
                                            {
                                                // Writes to the RecentStudyLog document named by the
                                                // validity log id keyVal, not by
                                                // recentStudyLogKeyVal, copying in the period's
                                                // dates and expired flag.
                                                DocumentReference rslRef = db.Collection("Institutes").Document(userObj.InstituteId).Collection("RecentStudyLog").Document(keyVal);

                                                System.Collections.Generic.Dictionary<string, object> rslUpdates = new System.Collections.Generic.Dictionary<string, object>
                                                {
                                                    {"ExpiryDate",endValidity },
                                                    {"StartDate",startValidity },
                                                    {"HasExpired",hasExpired }
                                                };
                                                WriteResult rslUpdateTimeRef = await rslRef.UpdateAsync(rslUpdates);

                                                Dictionary<string, object> currentLibrarianStatus = new Dictionary<string, object>
                                                {
                                                    {"TotalNoOfDays", noOfDays }
                                                };
                                                // Patches only TotalNoOfDays on the institute
                                                // document and stores the elapsed days as a double.
                                                WriteResult currentLibrarianStatusRef = await totalNoOfDaysRef.UpdateAsync(currentLibrarianStatus);
                                            }                                         
                                        }                                    
                                    }
                                    else
                                    {
                                        // Reached when the latest recent study entry exists but
                                        // its ExpiryDate has passed. The dates restored below come
                                        // from liveUser's stored validity, not from the institute
                                        // log.
                                        DateTime? oldstartDateTime = liveUser.ValidityLog.StartValidity;
                                        DateTime? oldEndDateTime = liveUser.ValidityLog.EndValidity;
                                        DocumentSnapshot subscribedProductDocSnap = null;

                                        // Repeats the subscribed product lookup;
                                        // subscribedProductDocSnap stays null when nothing
                                        // matches.
                                        QuerySnapshot subscribedProductQuerySnap = await db.Collection("Liveusers").Document(liveUser.Id).Collection("SubscribedProducts").WhereEqualTo(userObj.UniqueId, true).Limit(1).GetSnapshotAsync();
                                        if (subscribedProductQuerySnap.Count > 0)
                                        {
                                            subscribedProductDocSnap = subscribedProductQuerySnap.Documents[0];
                                        }

                                        // This log document is read only for its HasExpired value,
                                        // which is copied into the rewritten recent study entry.
                                        DocumentReference validityLogKeyRefOJ = db.Collection("Institutes").Document(userObj.InstituteId).Collection("ValidityLog").Document(keyVal);
                                        DocumentSnapshot validityLogKeyDocSnapDocSnap = await validityLogKeyRefOJ.GetSnapshotAsync();

                                        if (recentStudyQuerySnap.Count == 0 || recentStudyLogKeyDocSnap.Exists == true)
                                        {
                                            // Resolves the user's category and that category's
                                            // per-user RecentStudyLog entry through the subscribed
                                            // product, as in the first rewrite above. Whether that
                                            // entry exists decides between update and set below.
                                            DocumentReference categoryRef = subscribedProductDocSnap.Reference.Parent.Parent.Collection("Categories").Document(subscribedProductDocSnap.GetValue<string>("RefData"));
                                            DocumentSnapshot categoryDocSnap = await categoryRef.GetSnapshotAsync();

                                            DocumentReference rslRef = categoryDocSnap.Reference.Parent.Parent.Collection("RecentStudyLog").Document(categoryDocSnap.Id);
                                            DocumentSnapshot rslDocSnap = await rslRef.GetSnapshotAsync();

                                            // The institute-level entry that gets written is keyed
                                            // by the validity log id keyVal.
                                            DocumentReference rslKeyRef = db.Collection("Institutes").Document(userObj.InstituteId).Collection("RecentStudyLog").Document(keyVal);

                                            // Restores the dates from liveUser's stored validity,
                                            // writing the nullable values as they are. It also
                                            // copies userObj's product and study fields, as the
                                            // subscribed product update above does.
                                            Dictionary<string, object> rslUpdates = new System.Collections.Generic.Dictionary<string, object>
                                                {
                                                    {"ExpiryDate",oldEndDateTime },
                                                    {"StartDate",oldstartDateTime  },
                                                    {"HasExpired",validityLogKeyDocSnapDocSnap.GetValue<bool>("HasExpired") },
                                                    {
                                                        "ProductRefId", userObj.ProductRefId
                                                    },
                                                    {
                                                        "RefData", userObj.RefData
                                                    },
                                                    {
                                                        "RefType", userObj.RefType
                                                    },
                                                    {
                                                        "IsCustomerData", userObj.IsCustomerData
                                                    },
                                                    {
                                                        "NotificationReadTime", DateTime.Now.ToUniversalTime()
                                                    },
                                                    {
                                                        "Source", userObj.Source
                                                    },
                                                    {
                                                        userObj.UniqueId, true
                                                    },
                                                    {
                                                        "HasCompletedStudy", userObj.HasCompletedStudy
                                                    },
                                                    {
                                                        "CompletedTime", DateTime.Now.ToUniversalTime()
                                                    }
                                                };
                                            // UpdateAsync is chosen when the user's category-level
                                            // entry exists. Otherwise SetAsync is used, which
                                            // creates the institute entry or replaces it.
                                            if (rslDocSnap.Exists)
                                            {
                                                rslKeyRef.UpdateAsync(rslUpdates);
                                            }
                                            else
                                            {
                                                rslKeyRef.SetAsync(rslUpdates);
                                            }

                                            // SetOptions.Overwrite makes the document hold exactly
                                            // the given map. The counter restarts at 0, and the
                                            // institute document keeps no other fields.
                                            DocumentReference totalNoOfDaysRef = db.Collection("Institutes").Document(userObj.InstituteId);
                                            Dictionary<string, object> currentLibrarianStatus = new Dictionary<string, object>
                                                {
                                                    {"TotalNoOfDays", 0 }
                                                };
                                            WriteResult currentLibrarianStatusRef = await totalNoOfDaysRef.SetAsync(currentLibrarianStatus, SetOptions.Overwrite);

                                            DocumentReference totalNoOfDaysUpdateRef = db.Collection("Institutes").Document(userObj.InstituteId);
                                            // Re-reads the institute document just written, so the
                                            // totalNoOfDays read below is normally 0.
                                            DocumentSnapshot totalNoOfDaysUpdateRefDocSnap = await totalNoOfDaysUpdateRef.GetSnapshotAsync();

                                            isValid = true;
                                            DateTime currentDateTime = DateTime.UtcNow;
                                            // Measured from the earlier currentDate, while the
                                            // writes below recompute from a fresh UtcNow. Inside
                                            // this in-range branch the value is never negative.
                                            double noOfDaysTemp = (currentDate - startValidity).TotalDays;

                                            if (totalNoOfDaysUpdateRefDocSnap.Exists)
                                            {

                                                int totalNoOfDays = totalNoOfDaysUpdateRefDocSnap.ContainsField("TotalNoOfDays") ? totalNoOfDaysUpdateRefDocSnap.GetValue<int>("TotalNoOfDays") : 0;
                                                // Both branches end the same way, because SetAsync
                                                // without options also overwrites. The institute
                                                // document is left holding only TotalNoOfDays as
                                                // fractional days since StartDate, for example 3.25
                                                // for a start three and a quarter days ago.
                                                if (totalNoOfDays < noOfDaysTemp)
                                                {
                                                    double diffTime = (DateTime.UtcNow - startValidity).TotalDays;

                                                    currentLibrarianStatus = new Dictionary<string, object>
                                                    {
                                                        {"TotalNoOfDays", diffTime }
                                                    };
                                                    WriteResult currentLibrarianUpdateStatusRef = await totalNoOfDaysUpdateRef.SetAsync(currentLibrarianStatus);
                                                }
                                                else
                                                {
                                                    double diffTime = (DateTime.UtcNow - startValidity).TotalDays;
                                                    currentLibrarianStatus = new Dictionary<string, object>
                                                    {
                                                        {"TotalNoOfDays", diffTime }
                                                    };
                                                    WriteResult currentLibrarianStatusUpdateRef = await totalNoOfDaysUpdateRef.SetAsync(currentLibrarianStatus, SetOptions.Overwrite);
                                                }
                                            }
                                        }
                                        else
                                        {                                            
                                            // Reads the institute-level entry keyed by keyVal to
                                            // learn whether it exists before it is written.
                                            DocumentReference todayRDocRef = db.Collection("Institutes").Document(userObj.InstituteId).Collection("RecentStudyLog").Document(keyVal);
                                            DocumentSnapshot todayRDocRefDocSnap = await todayRDocRef.GetSnapshotAsync();

                                            DocumentReference rslKeyRef = db.Collection("Institutes").Document(userObj.InstituteId).Collection("RecentStudyLog").Document(keyVal);

                                            // Uses the period just read from the validity log
                                            // rather than the user's stored period, plus the same
                                            // userObj product and study fields.
                                            Dictionary<string, object> rslUpdates = new System.Collections.Generic.Dictionary<string, object>
                                            {
                                                {"ExpiryDate",endValidity  },
                                                {"StartDate",startValidity  },
                                                {"HasExpired",hasExpired },
                                                {
                                                    "ProductRefId", userObj.ProductRefId
                                                },
                                                {
                                                    "RefData", userObj.RefData
                                                },
                                                {
                                                    "RefType", userObj.RefType
                                                },
                                                {
                                                    "IsCustomerData", userObj.IsCustomerData
                                                },
                                                {
                                                    "NotificationReadTime", DateTime.Now.ToUniversalTime()
                                                },
                                                {
                                                    "Source", userObj.Source
                                                },
                                                {
                                                    userObj.UniqueId, true
                                                },
                                                {
                                                    "HasCompletedStudy", userObj.HasCompletedStudy
                                                },
                                                {
                                                    "CompletedTime", DateTime.Now.ToUniversalTime()
                                                }
                                            };

                                            // SetAsync creates the entry when it is missing,
                                            // because UpdateAsync fails on a document that does
                                            // not exist. An existing entry is patched instead.
                                            if (todayRDocRefDocSnap.Exists == false)
                                            {
                                                WriteResult rslKeyRefraw = await rslKeyRef.SetAsync(rslUpdates);
                                            }
                                            else
                                            {                                                
                                                WriteResult rslKeyRefraw = await rslKeyRef.UpdateAsync(rslUpdates);
                                            }

                                            // Queries the latest RecentStudyLog again after the
                                            // write. Limit(1) keeps the loop to at most one
                                            // document, even though it has no break.
                                            Query recentStudyQuery = db.Collection("Institutes").Document(userObj.InstituteId).Collection("RecentStudyLog").OrderByDescending("ExpiryDate").Limit(1);
                                            recentStudyQuerySnap = await recentStudyQuery.GetSnapshotAsync();
                                            foreach (DocumentSnapshot recentStudyLogDocSnap in recentStudyQuerySnap.Documents)
                                            {
                                                recentStudyLogKeyVal = recentStudyLogDocSnap.Id;
                                            }

                                            // Recomputed from the same currentDate and
                                            // startValidity as before, so the elapsed days are
                                            // unchanged.
                                            noOfDays = (currentDate - startValidity).TotalDays;

                                            DocumentReference recentStudyLogKeyRefRaw = db.Collection("Institutes").Document(userObj.InstituteId).Collection("RecentStudyLog").Document(recentStudyLogKeyVal);
                                            DocumentSnapshot recentStudyLogKeyDocSnapRaw = await recentStudyLogKeyRefRaw.GetSnapshotAsync();

                                            if (recentStudyLogKeyDocSnapRaw.Exists)
                                            {
                                                DateTime rslExpiryDateRaw = recentStudyLogKeyDocSnapRaw.GetValue<DateTime>("ExpiryDate");
                                                if (rslExpiryDateRaw >= currentDate)
                                                {
                                                    DocumentReference totalNoOfDaysRawRef = db.Collection("Institutes").Document(userObj.InstituteId);
                                                    DocumentSnapshot totalNoOfDaysRawRefDocSnap = await totalNoOfDaysRawRef.GetSnapshotAsync();

                                                    if (totalNoOfDaysRawRefDocSnap.Exists)
                                                    {
                                                        int totalNoOfDays = totalNoOfDaysRawRefDocSnap.GetValue<int>("TotalNoOfDays");
                                                        isValid = true;

                                                        // Same counter rule as above: when TotalNoOfDays
                                                        // lags the elapsed days, the period's dates are
                                                        // copied onto the latest entry and the counter is
                                                        // raised.
                                                        if (totalNoOfDays < noOfDays)
                                                        {
                                                            rslUpdates = new Dictionary<string, object>
                                                            {
                                                                {"ExpiryDate", validityLog.EndValidity  },
                                                                {"StartDate", validityLog.StartValidity  },
                                                                {"HasExpired", validityLog.HasExpired }
                                                            };
                                                            WriteResult rslRefRaw = await recentStudyLogKeyRefRaw.UpdateAsync(rslUpdates);

                                                            Dictionary<string, object> currentLibrarianStatus = new Dictionary<string, object>
                                                            {
                                                                {"TotalNoOfDays", noOfDays }
                                                            };
                                                            WriteResult currentLibrarianStatusUpdateRefOnebyOne = await totalNoOfDaysRawRef.UpdateAsync(currentLibrarianStatus);
                                                        }
                                                    }                                                    
                                                }
                                                else
                                                {
                                                    // Taken when the latest entry has expired. The
                                                    // user's category entry is resolved again through
                                                    // the subscribed product before the institute entry
                                                    // is rewritten.
                                                    DocumentReference subscribedProductRef = db.Collection("Liveusers").Document(liveUser.Id).Collection("SubscribedProducts").Document(subscribedProductDocSnap.Id);

                                                    DocumentReference categoryRef = subscribedProductDocSnap.Reference.Parent.Parent.Collection("Categories").Document(subscribedProductDocSnap.GetValue<string>("RefData"));
                                                    DocumentSnapshot categoryDocSnap = await categoryRef.GetSnapshotAsync();

                                                    DocumentReference rslRef = categoryDocSnap.Reference.Parent.Parent.Collection("RecentStudyLog").Document(categoryDocSnap.Id);
                                                    DocumentSnapshot rslDocSnap = await rslRef.GetSnapshotAsync();

                                                    DocumentReference rslKeyRefNew = db.Collection("Institutes").Document(userObj.InstituteId).Collection("RecentStudyLog").Document(keyVal);

                                                    DocumentReference validityLogRaw = db.Collection("Institutes").Document(userObj.InstituteId).Collection("ValidityLog").Document(keyVal);
                                                    DocumentSnapshot validityLogRawDocSnap = await validityLogRaw.GetSnapshotAsync();

                                                    rslUpdates = new System.Collections.Generic.Dictionary<string, object>
                                                    {
                                                        {"ExpiryDate",endValidity },
                                                        {"StartDate",startValidity },
                                                        {"HasExpired",hasExpired },
                                                        {"ProductRefId", userObj.ProductRefId},
                                                        {"RefData", userObj.RefData},
                                                        {"RefType", userObj.RefType},
                                                        {"IsCustomerData", userObj.IsCustomerData},
                                                        {"NotificationReadTime", DateTime.Now.ToUniversalTime()},
                                                        {"Source", userObj.Source},
                                                        {userObj.UniqueId, true},
                                                        {"HasCompletedStudy", userObj.HasCompletedStudy},
                                                        {"CompletedTime", DateTime.Now.ToUniversalTime()}
                                                    };
                                                    if (rslDocSnap.Exists)
                                                    {
                                                        WriteResult newLRCSreference = await rslKeyRefNew.UpdateAsync(rslUpdates);
                                                    }
                                                    else
                                                    {
                                                        WriteResult newLRCSreference = await rslKeyRefNew.UpdateAsync(rslUpdates);
                                                    }

                                                    DocumentReference previousValidityLogRef = db.Collection("Liveusers").Document(liveUser.Id).Collection("SubscribedProducts").Document(subscribedProductDocSnap.Id);
                                                    DocumentSnapshot previousValidityLogDocSnap = await previousValidityLogRef.GetSnapshotAsync();

                                                    DateTime currentDateTemp = DateTime.UtcNow;
                                                    // The restored period starts now and ends at the
                                                    // validity log's ExpiryDate, with HasExpired
                                                    // cleared. The restart is measured from this moment,
                                                    // not from the log's StartDate.
                                                    startValidity = currentDateTemp;
                                                    endValidity = validityLogRawDocSnap.GetValue<DateTime>("ExpiryDate");
                                                    hasExpired = false;

                                                    DocumentReference newToday = db.Collection("Institutes").Document(userObj.InstituteId).Collection("RecentStudyLog").Document(keyVal);

                                                    rslUpdates = new Dictionary<string, object>
                                                    {
                                                        {"ExpiryDate",endValidity},
                                                        {"StartDate",startValidity  },
                                                        {"HasExpired",hasExpired }
                                                    };
                                                    // Patches the institute entry keyed by keyVal with
                                                    // the new period.
                                                    WriteResult validityLogRawRef = await newToday.UpdateAsync(rslUpdates);

                                                    DocumentReference totalNoOfDaysUp = db.Collection("Institutes").Document(userObj.InstituteId);                    
                                                    DocumentSnapshot totalNoOfDaysUpDocSnap = await totalNoOfDaysUp.GetSnapshotAsync();

                                                    if (totalNoOfDaysUpDocSnap.Exists)
                                                    {
                                                        int totalNoOfDays = totalNoOfDaysUpDocSnap.GetValue<int>("TotalNoOfDays");
                                                        isValid = true;

                                                        // Raises TotalNoOfDays to the elapsed days only when
                                                        // the stored value is smaller.
                                                        if (totalNoOfDays < noOfDays)
                                                        {
                                                            Dictionary<string, object> currentLibrarianStatus = new Dictionary<string, object>
                                                            {
                                                                {"TotalNoOfDays", noOfDays }
                                                            };
                                                            WriteResult totalNoOfDaysUpRefUp = await totalNoOfDaysUp.UpdateAsync(currentLibrarianStatus);
                                                        }
                                                    }
                                                }
                                            }                                            
                                        }                                        
                                    }
                                }
                            }
                            else
                            {
                                // Today is outside the period. Before StartDate, a purchased user
                                // gets the start-date message and any other user type gets the
                                // expiry message; after ExpiryDate, every user gets the expiry
                                // message. ToLongDateString formats the date in the current
                                // culture.
                                DateTime startDate = validityLog.StartValidity;
                                DateTime expiryDate = validityLog.EndValidity;

                                if (currentDate < startDate)
                                {
                                    if (userType == "purchased")
                                    {
                                        errorMessage = "Your subscription will start from " + startDate.ToLongDateString();
                                    }
                                    else
                                    {
                                        errorMessage = "Your subscription has expired on " + expiryDate.ToLongDateString();
                                    }                                    
                                }
                                else
                                {
                                    errorMessage = "Your subscription has expired on " + expiryDate.ToLongDateString();
                                }
                            }
                        }
                        else
                        {
                            // The validity log is flagged as expired. userType "purchased" gets
                            // the start-date message, and any other value gets the expiry-date
                            // message.
                            if (userType == "purchased")
                            {
                                errorMessage = "Your subscription will start from " + startValidity.ToLongDateString();
                            }
                            else
                            {
                                errorMessage = "Your subscription has expired on " + endValidity.ToLongDateString();
                            }
                            isValid = false;
                        }                        
                    }
                    else
                    {                        
                        // No validity log document exists under keyVal in userObj's institute.
                        isValid = false;
                    }
                }
                else
                {
                    // Reached when liveUser's institute has no open validity log, or when the
                    // stored start date is not later than that log's ExpiryDate.
                    errorMessage = "Subscription expired!";
                    isValid = false;
                }
            }
            return isValid;           
        } 
    }
}
