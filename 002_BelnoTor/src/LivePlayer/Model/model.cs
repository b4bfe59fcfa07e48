/*
 * Maps three kinds of Firestore documents (a user's current lecture, a user's profile and a
 * product a user holds) to C# objects through the Firestore attribute converter. Each mapped
 * property is stored under a short key given in its FirestoreProperty attribute, so the stored
 * field names differ from the C# names. Changing a key changes which stored field is read and
 * written, and documents already saved under the old key stop matching. The classes share no state
 * and hold no logic; they are plain containers filled on read and serialized on write.
 */
using Google.Cloud.Firestore;
using System;

namespace BelnoTor.LivePlayer.Model
{
    [FirestoreData]
    public class UserCurrentLecture
    {
        /// <summary>
        /// A document with no "i" field reads back as 0 here, so 0 cannot tell a missing sequence
        /// from a real first entry.
        /// </summary>
        [FirestoreProperty("i")]
        public int Sequence
        {
            get; set;
        }
        [FirestoreProperty("d")]
        public String Title
        {
            get; set;
        }
        [FirestoreProperty("ui")]
        public String UserId
        {
            get; set;
        }
        /// <summary>
        /// An absent "e" field reads back as false, the bool default.
        /// </summary>
        [FirestoreProperty("e")]
        public Boolean Enabled
        {
            get; set;
        }
    }
    /// <summary>
    /// Profile record whose mapped fields are all short keys; the properties further down that lack
    /// the attribute travel only in memory.
    /// </summary>
    [FirestoreData]
    public class UserDetails
    {
        [FirestoreProperty("u")]
        public String UserName
        {
            get; set;
        }
        [FirestoreProperty("p")]
        public String PhoneNumber
        {
            get; set;
        }
        [FirestoreProperty("f")]
        public String FirstName
        {
            get; set;
        }
        [FirestoreProperty("a")]
        public String Address
        {
            get; set;
        }
        /// <summary>
        /// The key "ui" is also used by UserCurrentLecture.UserId and UserProduct.OwnerId, so a
        /// value copied between these classes lands in the same stored field name in each document
        /// kind.
        /// </summary>
        [FirestoreProperty("ui")]
        public String UserIdentifier
        {
            get; set;
        }
        /// <summary>
        /// Stored as a string under "i", while UserCurrentLecture keeps an int under the same key;
        /// the two never clash because they map different documents.
        /// </summary>
        [FirestoreProperty("i")]
        public String Ordinal
        {
            get; set;
        }
        [FirestoreProperty("lid")]
        public String LoginId
        {
            get; set;
        }
        [FirestoreProperty("lod")]
        public String LoginDomain
        {
            get; set;
        }
        [FirestoreProperty("rd")]
        public String RegistrationDate
        {
            get; set;
        }
        [FirestoreProperty("mn")]
        public String MiddleName
        {
            get; set;
        }
        [FirestoreProperty("mb")]
        public String MobileNumber
        {
            get; set;
        }
        [FirestoreProperty("ut")]
        public String UserType
        {
            get; set;
        }
        [FirestoreProperty("mi")]
        public String MiddleInitial
        {
            get; set;
        }
        [FirestoreProperty("un")]
        public String UnitNumber
        {
            get; set;
        }
        [FirestoreProperty("um")]
        public String UserMemo
        {
            get; set;
        }
        /// <summary>
        /// These flags all read back as false when their keys are missing from a stored document.
        /// </summary>
        [FirestoreProperty("uem")]
        public Boolean IsEmailVerified
        {
            get; set;
        }
        [FirestoreProperty("adi")]
        public String AdditionalInfo
        {
            get; set;
        }
        [FirestoreProperty("lc")]
        public Boolean IsLocked
        {
            get; set;
        }
        [FirestoreProperty("dd")]
        public Boolean IsDeleted
        {
            get; set;
        }
        [FirestoreProperty("ud")]
        public Boolean IsDirty
        {
            get; set;
        }
        [FirestoreProperty("vm")]
        public Boolean IsVisible
        {
            get; set;
        }
        [FirestoreProperty("li")]
        public String LicenseId
        {
            get; set;
        }
        [FirestoreProperty("uvd")]
        public String UpdateVersion
        {
            get; set;
        }
        [FirestoreProperty("slp")]
        public Boolean IsSubscribed
        {
            get; set;
        }
        [FirestoreProperty("uol")]
        public Boolean IsOnline
        {
            get; set;
        }
        [FirestoreProperty("uop")]
        public Boolean IsOptedOut
        {
            get; set;
        }
        [FirestoreProperty("ulsl")]
        public Boolean IsLoggedOn
        {
            get; set;
        }
        [FirestoreProperty("dd1")]
        public Boolean IsReminderEnabled
        {
            get; set;
        }
        [FirestoreProperty("dd2")]
        public Boolean IsNewsletterEnabled
        {
            get; set;
        }
        [FirestoreProperty("dd3")]
        public Boolean IsNotificationEnabled
        {
            get; set;
        }
        [FirestoreProperty("pd")]
        public Boolean IsPublic
        {
            get; set;
        }
        [FirestoreProperty("pdd")]
        public Boolean IsPromoted
        {
            get; set;
        }
        /// <summary>
        /// Unlike the other counters in these classes this is an int, so a stored non-numeric value
        /// cannot be read into it.
        /// </summary>
        [FirestoreProperty("uvtd")]
        public int VisitCount
        {
            get; set;
        }
        /// <summary>
        /// Properties without a FirestoreProperty attribute are not mapped by the converter: they
        /// are dropped on write and stay null or false after a read until other code sets them.
        /// </summary>
        public String Id { get; set; }
        public String UniqueId { get; set; }
        public String InstituteId { get; set; }
        public String ProductRefId { get; set; }
        public String RefData { get; set; }
        public String RefType { get; set; }
        public String Source { get; set; }
        public Boolean IsCustomerData { get; set; }
        public Boolean HasCompletedStudy { get; set; }
        /// <summary>
        /// Holds an object from another namespace; being unmapped, it is never saved with this
        /// document.
        /// </summary>
        public AbstractDAL.NewLivePlayer.Model.LiveUser User { get; set; }
    }
    /// <summary>
    /// Product entry tied to an owner through "ui", the same key the other two classes use for
    /// their user reference.
    /// </summary>
    [FirestoreData]
    public class UserProduct
    {
        [FirestoreProperty("ui")]
        public String OwnerId
        {
            get; set;
        }
        /// <summary>
        /// "ut" is also UserDetails.UserType, which differs here only in its C# name.
        /// </summary>
        [FirestoreProperty("ut")]
        public String OwnerType
        {
            get; set;
        }
        [FirestoreProperty("pn")]
        public String ProductName
        {
            get; set;
        }
        /// <summary>
        /// Amounts are doubles, so stored whole numbers and fractions both read into them.
        /// </summary>
        [FirestoreProperty("pad")]
        public double PayAmount
        {
            get; set;
        }
        [FirestoreProperty("prd")]
        public double ProductRate
        {
            get; set;
        }
        [FirestoreProperty("ti")]
        public String ThumbnailImage
        {
            get; set;
        }
        [FirestoreProperty("td")]
        public String TagDescription
        {
            get; set;
        }
        [FirestoreProperty("pm")]
        public Boolean IsPremium
        {
            get; set;
        }
        [FirestoreProperty("upi")]
        public String UpgradePath
        {
            get; set;
        }
    }
}
